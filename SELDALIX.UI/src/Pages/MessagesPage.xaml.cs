/*
 * Takes a scanned or typed sensor barcode, validates it through the view model and opens a
 * MessagesListPage for that sensor. The confirm handler runs under a tap lock, maps the validation
 * result to an asset and shows an error label for an empty barcode. Editing the barcode hides that
 * label again.
 */
using System;

using SELDALIX.Core.ViewModel;
using Xamarin.Forms;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model;
using SELDALIX.UI.Core;
using SELDALIX.Core.Persistence;

namespace SELDALIX.UI.Pages
{
    public partial class MessagesPage : BaseScanSensorIdPage<UpdateLocationPageViewModel>
    {
        private static readonly string TAG = "MessagesPage";

        public MessagesPage(bool isFSN = false) : base(Resx.AppResources.REMOVEASSETPAGE_SCAN_RETROFIT_BARCODE_TITLE, null)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();

            this.btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            this.btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
            assetBarcode.TextChanged += Barcode_TextChanged;
            this.btnConfirmRetrofit.Clicked += async (sender,args) =>
            {
                // When AquireTapLock returns false the tap is dropped; the lock is released only
                // after the awaited push, so taps made during navigation do not push more pages.
                if (this.AquireTapLock())
                {
                    int scanSensorResult = vm.ValidateSensorId();
                    if (scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_Normal
                        || scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_InvalidFormat
                        || scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_Failed)
                    {
                        Asset asset = null;
                        // A Normal result looks the asset up by sensor ID. InvalidFormat and
                        // Failed build a bare Asset that carries only the entered ID, so the list
                        // page still gets an asset for a sensor with no stored record.
                        if (scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_Normal)
                        {
                            asset = Repository.Instance.GetAssetBySensorId(vm.SensorId);
                        }
                        if (scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_InvalidFormat
                            || scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_Failed)
                        {
                            asset = new Asset() { SensorId = vm.SensorId };
                        }
                        var msgList = new MessagesListPage(asset) { appeared = false};
                        await Navigation.PushAsync(msgList);
                    }
                    else if (scanSensorResult == BaseScanSensorIdViewModel.ScanGuidResult_EmptybarCode)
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
}
