/*
 * Lets the user scan or type a sensor barcode for a device and checks it before moving on. The
 * constructor builds the header from the first barcode label of the device's asset type,
 * initialises the view model with the device details and wires every handler. Confirming checks
 * the text against the asset type's barcode format, then against the view model's Validation. On
 * success it opens a floor plan for an on-site survey, or otherwise the monitor ID scan. One local
 * duplicate asset links the confirm handler, which fills it through Validation's out parameter,
 * and the error label tap, which opens it.
 */
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Pages;
using System;
using System.Text.RegularExpressions;
using SELDALIX.UI.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanSensorIdPage : BaseScanSensorIdPage<ScanSensorIdViewModel>
    {
        private static readonly string TAG = "ScanSensorIdPage";

        /// <summary>
        /// After the base call, this awaits the location refresh and then alerts the user only if
        /// App.location is still null.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await App.GetCurrentLocation();
            if (SELDALIX.Core.App.location == null) {
              await DisplayAlert("GPS is disabled", "GPS is disabled.", "OK");
            }
        }

        /// <summary>
        /// The device's asset type must have at least one barcode label, because index 0 is read
        /// here for the title and again below for the header.
        /// </summary>
        public ScanSensorIdPage(DeviceInstallationDetails deviceDetails, bool isFSN = false, bool isOnSiteSurvey = false, Survey survey = null) : base("Scan " + Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant).BarcodeLabels[0] + " barcode", deviceDetails)
        {
            {
                Log.Debug(TAG, ".ctor");

                string deviceType = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant).BarcodeLabels[0];
                // This must run before any named control such as lbl_Header is touched, since
                // those controls are created here.
                this.InitializeComponent();

                lbl_Header.Text = "Scan " + (string)deviceType + " barcode";

                lbl_Name.Text = deviceType; // User facing name for the navigational header

                // The view model is set up before any handler that reads SensorId or DeviceDetails
                // can fire.
                vm.Init(deviceDetails);
                btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);

                btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
                assetBarcode.TextChanged += Barcode_TextChanged;

                // Both lambdas below capture this variable. Its starting value is an empty Asset,
                // and each failed Validation replaces it through the out parameter, so the error
                // label tap opens the asset from the latest check.
                Asset duplicate = new Asset();
                btnConfirmRetrofit.Clicked += async (sender, args) =>
                {
          // For a gateway the handler does nothing but take and release the tap lock.
          if (this.AquireTapLock())
          {
                        if (!vm.isGateway)
                        {
                            // When the asset type or its format is null, the pattern is empty, and
                            // an empty regex matches any text, so the format check passes.
                            var barcodeIdRegex = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant)?.BarcodeIdFormat ?? string.Empty;
                            // IsMatch succeeds if the pattern matches anywhere in the text, unless
                            // the format string itself is anchored.
                            var reg = new Regex( barcodeIdRegex, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                            if (!reg.IsMatch(vm.SensorId))
                            {
                                await DisplayAlert("Error", SELDALIX.UI.Resx.AppResources.SCANNER_ERROR, "Ok");
                            }
                            else if (vm.Validation(vm.SensorId, out duplicate))
                            {
                                // Reached only when the format matches and Validation returns
                                // true; a false result instead shows lblErrorMessage, which can
                                // then be tapped to see the duplicate.
                                if (isOnSiteSurvey)
                                {
                                    // The survey path stores the raw entry text on the asset, not
                                    // vm.SensorId.
                                    deviceDetails.Asset.SensorId = assetBarcode.Text;
                                    await Navigation.PushAsync(new FloorPlanPage(deviceDetails, true, survey));
                                }
                                else
                                {
                                    Log.Debug(TAG, "btnConfirmRetrofit SensorId: " + vm.SensorId + ": " + deviceDetails.Asset.DeviceVariant);
                                    // The details returned by BtnOKClicked, not the constructor's
                                    // deviceDetails, go to the monitor ID page.
                                    await Navigation.PushAsync(new ScanMonitorIdPage(vm.BtnOKClicked(), false, true, false, false));
                                }
                            }
                            else
                            lblErrorMessage.IsVisible = true;
                        }
                        // The lock is released only after any alert or page push has been awaited.
                        this.ReleaseTapLock();
          }
        };

                  // Only FSN installations get the change-type link.
                  if (isFSN)
                {
                    //Add tap gesture to "Touch here to change installation type" lbl
                    lblChange.IsVisible = true;
                    TapGestureRecognizer tapGestureChange = new TapGestureRecognizer();
                    tapGestureChange.Tapped += async (s, e) =>
                {
                        Log.Debug(TAG, "Touched change");
            if (this.AquireTapLock())
            {
                          await Navigation.PushAsync(new ChangeFSNInstallationTypePage(vm.DeviceDetails));
                          this.ReleaseTapLock();
                }
                };

                    lblChange.GestureRecognizers.Add(tapGestureChange);
                }

                TapGestureRecognizer tapGestureRecognizerPair = new TapGestureRecognizer();
                // Opens the duplicate asset as a modal without animation; the label is only
                // visible after a failed Validation.
                tapGestureRecognizerPair.Tapped += async (s, e) =>
            {
                      if (this.AquireTapLock())
                      {
                        await Navigation.PushModalAsync(new DuplicateAssetPage(duplicate), false);
                        this.ReleaseTapLock();
                      }
                };
                lblErrorMessage.GestureRecognizers.Add(tapGestureRecognizerPair);
            }
        }

        /// <summary>
        /// Any edit hides the duplicate error, so the error label disappears as soon as the user
        /// starts changing the barcode.
        /// </summary>
        private void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            lblErrorMessage.IsVisible = false;
        }

    }
}
