/*
 * Lets the user enter or scan a retrofit barcode and confirm it. Confirming asks the view model to
 * check the sensor id. On success it builds installation details for the matching asset and opens
 * the monitor scan page. Otherwise it shows an error chosen by the check's result code, and
 * editing the barcode hides that error again.
 */
using System;
using System.Linq;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Model;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
	public partial class UpdateIRTPage : BaseScanSensorIdPage<UpdateIRTPageViewModel> 
	{
        static readonly string TAG = "UpdateIRTPage";

        public UpdateIRTPage() : base(Resx.AppResources.REMOVEASSETPAGE_SCAN_RETROFIT_BARCODE_TITLE, null)
        {
			SELDALIX.Core.Util.Log.Debug(TAG, ".ctor");
			InitializeComponent();

            btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
            assetBarcode.TextChanged += Barcode_TextChanged;

            // The tap lock stops a second tap from starting another check or navigation while this
            // one is still running.
            btnConfirmRetrofit.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())
                {
                    var checkSensorIDResults = vm.ValidateSensorId();
                    // A result of 0 means the id is valid, 1 selects the empty-barcode message,
                    // and any other value selects the not-assigned message.
                    if (checkSensorIDResults == 0)
                    {

                        var asset = vm.GetAsset();
                        // Asset may be null here, so the owning area is read with a
                        // null-conditional and the details then get a null area id.
                        var deviceInstallationDetails = new DeviceInstallationDetails(asset?.OwningAreaId, "RalsarexSensorMultiCatch", 1);
                        deviceInstallationDetails.Asset = asset;
                        deviceInstallationDetails.BarcodesCount = 2;

                        // The view model is given the same details object that the next page
                        // receives.
                        vm.Init(deviceInstallationDetails);

                        SELDALIX.Core.Util.Log.Debug(TAG, "btnConfirmRetrofit SensorId: " + vm.SensorId);
                        await Navigation.PushAsync(new ScanMonitorIdPage(deviceInstallationDetails, false, false, false, true));
                    }
                    else if (checkSensorIDResults == 1)
                    {
                        lblErrorMessage.IsVisible = true;
                        vm.ErrorMessageText = Resx.AppResources.REMOVEASSETPAGE_EMPTY_BARCODE;
                    }
                    else
                    {
                        lblErrorMessage.IsVisible = true;
                        vm.ErrorMessageText = Resx.AppResources.REMOVEASSETPAGE_NOT_ASSIGN;
                    }
                    // This runs after every branch, including after the awaited push, so the next
                    // tap is accepted once navigation has finished.
                    this.ReleaseTapLock();
                }
            };
        }

        /// <summary>
        /// Any edit to the barcode text hides the error, so an old message does not stay beside new
        /// input.
        /// </summary>
        void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            lblErrorMessage.IsVisible = false;
        }
    }
}
