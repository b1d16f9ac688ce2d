/*
 * Page for the second scan of a replacement: it gets the device details and the new sensor ID from
 * the earlier step, lets the user scan a barcode, and on OK passes the asset, that sensor ID and
 * the view model's scanned ID to ConfirmReplacePage.
 */
using SELDALIX.Core.Model;
using System;
using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplaceScanNewMonitorIdPage : BaseScanMonitorIdPage<SELDALIX.Core.ViewModel.ReplaceScanNewMonitorIdViewModel>
    {
        private static readonly string TAG = "ReplaceScanNewMonitorIdPage";

        public ReplaceScanNewMonitorIdPage(DeviceInstallationDetails deviceDetails, string newSensorId) : base(deviceDetails)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            btnScanAssetBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);

            //button event listeners
            btnScanAssetBarcode.Clicked += BtnScanAssetBarcode_Clicked;

            //button event listeners
            btnOK.Clicked += async (sender, args) =>
            {
                // The tap lock keeps a second OK tap from pushing a duplicate confirmation page
                // while the first push is still being awaited.
                if (this.AquireTapLock())
                {
                    await Navigation.PushAsync(new ConfirmReplacePage(deviceDetails.Asset, newSensorId, vm.ScanId));
                    this.ReleaseTapLock();
                }
            };
        }
    }
}
