/*
 * Takes a scanned or typed device ID and hands it back to the page that pushed it, instead of
 * opening anything. On confirm, under a tap lock, any non-empty ID is raised through
 * ScannerSucceeded and the page pops itself. An empty barcode shows the error label, which editing
 * the barcode hides again.
 */
using System;

using SELDALIX.Core.ViewModel;
using Xamarin.Forms;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.Core.Persistence;

namespace SELDALIX.UI.Pages
{
    public partial class MessagesPage2 : BaseScanSensorIdPage<UpdateLocationPageViewModel>
    {
        private static readonly string TAG = "MessagesPage2";
        /// <summary>
        /// Subscribers receive the ID; with no subscriber the page still pops.
        /// </summary>
        public event EventHandler<ScanDeviceIdEventArgs> ScannerSucceeded;

        public MessagesPage2() : base(Resx.AppResources.REMOVEASSETPAGE_SCAN_RETROFIT_BARCODE_TITLE, null)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            this.btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            this.btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
            assetBarcode.TextChanged += Barcode_TextChanged;
            this.btnConfirmRetrofit.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())
                {
                    if (vm.ValidateSensorId() != BaseScanSensorIdViewModel.ScanGuidResult_EmptybarCode)
                    {
                        // Raised for any ID but an empty one; a gateway ID is no stored asset.
                        ScannerSucceeded?.Invoke(this, new ScanDeviceIdEventArgs { DeviceId = vm.SensorId });

                        // The event is raised before the pop, so the caller's fields are already
                        // filled when it reappears.
                        await Navigation.PopAsync();
                    }
                    else
                    {
                        this.lblErrorMessage.IsVisible = true;
                        vm.ErrorMessageText = Resx.AppResources.REMOVEASSETPAGE_EMPTY_BARCODE;
                    }
                    this.ReleaseTapLock();
                }

            };
        }

        private void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.lblErrorMessage.IsVisible = false;
        }
    }

    /// <summary>
    /// Carries the ID back to the caller; DeviceId holds the view model's SensorId as it stood at
    /// confirm.
    /// </summary>
    public class ScanDeviceIdEventArgs : EventArgs
    {
        public string DeviceId { get; set; }
    }
}
