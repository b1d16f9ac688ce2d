/*
 * Runs the screen where a monitor or sensor barcode is scanned or entered during device
 * installation. The label text comes from the device asset type's barcode labels, and format
 * checking applies only when the device has exactly one barcode. On OK, the scanned ID is checked
 * against the asset type's regex, then through XignalValidation unless the variant is
 * ELITERETROFIT. It then continues to the floor plan, the IRT update summary or deployment
 * confirmation. Validation failures show an error label; tapping that label opens the duplicate
 * found by the last validation. A skip link repeats the validation without the format check.
 */
using System;
using System.Text.RegularExpressions;
using SELDALIX.UI.Core;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core;

namespace SELDALIX.UI
{
    public partial class ScanMonitorIdPage : BaseScanMonitorIdPage<ScanAssetBarcodeViewModel>
    {
        private static readonly string TAG = "ScanMonitorIdPage";

        /// <summary>
        /// True only when the device has exactly one barcode; otherwise the regex format check on
        /// OK is bypassed.
        /// </summary>
        private bool ShouldValidateSensorID = true;
        protected async override void OnAppearing()
        {

            base.OnAppearing();
            // After fetching the current location, a null result is taken to mean GPS is off and
            // produces an alert. The page still stays usable.
            await App.GetCurrentLocation();
            if (SELDALIX.Core.App.location == null)
            {
                await this.DisplayAlert("GPS is disabled", "GPS is disabled.", "OK");
            }
         
        }
        public ScanMonitorIdPage(DeviceInstallationDetails deviceDetails, bool isFSN = false, bool showSkip = false, bool isOnSiteSurvey = false, bool isUpdatingIRT = false, SELDALIX.Core.Model.Monitor.Survey survey = null)
            : base(deviceDetails)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            // Set label according to device type
            Area area = Repository.Instance.GetArea(deviceDetails.AreaId);
            var deviceAssetType = Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant);
            if(deviceDetails.BarcodesCount == 1)
            {
                ShouldValidateSensorID = true;
            }
            else
            {
                ShouldValidateSensorID = false;
            }

            // Two-barcode devices label the prompt with the second barcode label, all others with
            // the first. The two-barcode case needs BarcodeLabels to hold at least two entries.
            if(deviceDetails.BarcodesCount == 2)
            {
                this.lblScanBarcode.Text = "Scan " + deviceAssetType.BarcodeLabels[1];
                lblEnterBarcode.Text = "Scan " + deviceAssetType.BarcodeLabels[1];
            }
            else
            {
                this.lblScanBarcode.Text = "Scan " + deviceAssetType.BarcodeLabels[0];
                lblEnterBarcode.Text = "Scan " + deviceAssetType.BarcodeLabels[0];
            }
           
            this.btnScanAssetBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            this.btnScanAssetBarcode.Clicked += BtnScanAssetBarcode_Clicked;

            if (showSkip)
            {
                lblSkip.IsVisible = true;
            }
            else
            {
                lblSkip.IsVisible = false;
            }

            this.enMonitorId.TextChanged += Barcode_TextChanged;

            // This local is shared by the OK handler, the skip handler and the error-label tap.
            // Each XignalValidation call overwrites it through out, and when the ELITERETROFIT
            // check short-circuits, it keeps its earlier value.
            Asset duplicate = new Asset();
            this.btnOK.Clicked += async (object sender, EventArgs args) =>
            {
                if (this.AquireTapLock())
                {                  
                    
                    // If the asset type or its BarcodeIdFormat is null, the pattern becomes the
                    // empty string. An empty regex matches any input, so the format check passes.
                    var areaIdRegex = new Regex(Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant)?.BarcodeIdFormat ?? String.Empty, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    if (!areaIdRegex.IsMatch(this.vm.ScanId) && ShouldValidateSensorID)
                    {
                        await this.DisplayAlert("Error", AppResources.SCANNER_ERROR, "Ok");
                    }
                    else if (deviceDetails.DeviceVariant.Equals(DeviceType.ELITERETROFIT) || this.vm.XignalValidation(this.vm.ScanId, out duplicate))
                    {
                        if (isOnSiteSurvey)
                        {
                            // During an on-site survey the entry's text is stored as the asset's
                            // SensorId, and the survey is passed on to the floor-plan page.
                            deviceDetails.Asset.SensorId = enMonitorId.Text;
                            await Navigation.PushAsync(new FloorPlanPage(deviceDetails, true, survey));                            
                        }
                        else if(isUpdatingIRT)
                        {
                            // When updating an IRT, the entry's text is stored as MonitorId
                            // instead of SensorId.
                            deviceDetails.Asset.MonitorId = enMonitorId.Text;
                            
                            // RemovePage is called with UpdateIRTPage before the summary page is
                            // pushed, and with this page's own type only after the push completes.
                            Methods.RemovePage(typeof(UpdateIRTPage), Navigation);
                            await Navigation.PushAsync(new UpdateIRTSummaryPage(deviceDetails));
                            Methods.RemovePage(typeof(ScanMonitorIdPage), Navigation);
                        }
                        else
                        {
                            await Navigation.PushAsync(new ConfirmDeviceDeploymentPage(this.vm.BtnOKClicked()));
                        }
                    }
                    else
                    {
                        this.lblErrorMessage.IsVisible = true;
                    }
                    this.ReleaseTapLock();
                }
            }; 

            // The change link is visible and wired only in FSN mode; it opens the page for
            // changing the FSN installation type with the same device details.
            if (isFSN)
            {
                lblChange.IsVisible = true;

                TapGestureRecognizer tapped = new TapGestureRecognizer();
                tapped.Tapped += async (s, e) =>
                {
                    Log.Debug(TAG, "Touched change");
                    if (this.AquireTapLock())
                    {
                        await Navigation.PushAsync(new ChangeFSNInstallationTypePage(deviceDetails));
                        this.ReleaseTapLock();
                    }
                };
                this.lblChange.GestureRecognizers.Add(tapped);
            }

            TapGestureRecognizer tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.Tapped += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    // Opens whatever Asset the last XignalValidation wrote into duplicate. Before
                    // any validation has run, this is the blank Asset created above.
                    await Navigation.PushModalAsync(new DuplicateAssetPage(duplicate), false);
                    this.ReleaseTapLock();
                }
            };

            this.lblErrorMessage.GestureRecognizers.Add(tapRecognizer);

            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
            {
                Log.Debug(TAG, "skip scan monitor id");
                if (this.AquireTapLock())
                {
                    // Skipping uses the same variant and XignalValidation checks as OK, but
                    // without the regex check or the survey and IRT branches, so it always ends at
                    // deployment confirmation or the error label.
                    if (deviceDetails.DeviceVariant.Equals(DeviceType.ELITERETROFIT) || this.vm.XignalValidation(this.vm.ScanId, out duplicate))
                    {
                        await Navigation.PushAsync(new ConfirmDeviceDeploymentPage(this.vm.BtnOKClicked()));
                    }
                    else
                    {
                        this.lblErrorMessage.IsVisible = true;
                    }
                    this.ReleaseTapLock();
                }
            };
            this.lblSkip.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Hides the duplicate/validation error label once the monitor ID text changes.
        /// </summary>
        private void Barcode_TextChanged(object sender, TextChangedEventArgs e) => this.lblErrorMessage.IsVisible = false;
    }
}
