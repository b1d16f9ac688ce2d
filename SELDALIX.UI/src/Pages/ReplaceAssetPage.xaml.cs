/*
 * Handles the screen for replacing an asset, where a retrofit barcode is entered or scanned and
 * then confirmed. On confirm, the flow splits on whether the asset's owning area is FSN, and
 * validates in that branch. Depending on the result, it either shows an error label or pushes the
 * next page. Any edit to the barcode text hides that error again.
 */
using System;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Core;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplaceAssetPage : BaseScanSensorIdPage<ReplaceAssetViewModel>
    {
        /// <summary>
        /// Log tag written by the constructor's debug line.
        /// </summary>
        private static readonly string TAG = "ReplaceAssetPage";

        public ReplaceAssetPage() : base(AppResources.REPLACEASSETPAGE_TITLE, null)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            btnScanRetrofitBarcode.SetLongButtonSize(PageStyle.LargeImageButtonSize, PageStyle.ImageButtonSize);
            btnScanRetrofitBarcode.Clicked += BtnScanRetrofitBarcode_Clicked;
            assetBarcode.TextChanged += Barcode_TextChanged;
            
            btnConfirmRetrofit.Clicked += async (sender, args) =>
            {
                // The body runs only when AquireTapLock returns true, and ReleaseTapLock below
                // pairs with it after any navigation has been awaited.
                if (this.AquireTapLock()) {
                    // The null check short-circuits, so GetArea is never called without an asset.
                    // A null asset falls through to the sensor-id branch.
                    if (vm.AssetToReplace != null && Repository.Instance.GetArea(vm.AssetToReplace.OwningAreaId).IsFSN)
                    {
                        // A result of 1 means an invalid FSN id; any other value opens MapPage for
                        // GatewayToReplace.
                        if (vm.ValidateFSNId() == 1)
                        {
                            lblErrorMessage.IsVisible = true;
                            vm.ErrorMessageText = AppResources.REPLACEASSETPAGE_NOT_VALID_FSN;
                        }
                        else
                        {
                            await Navigation.PushAsync(new MapPage(vm.GatewayToReplace, false));
                        }
                    }
                    else
                    {
                        // Result codes: 0 opens the floor plan page, 1 reports an empty barcode,
                        // and any other value reports the not-assigned message.
                        int validateResult = vm.ValidateSensorId();

                        if (validateResult == 0)
                        {
                            //  Move on to next page
                            await Navigation.PushAsync(new ReplaceAssetFloorPlanPage(vm.AssetToReplace));
                        }
                        else if (validateResult == 1)
                        {
                            lblErrorMessage.IsVisible = true;
                            vm.ErrorMessageText = AppResources.REPLACEASSETPAGE_EMPTY_BARCODE;
                        }
                        else
                        {
                            lblErrorMessage.IsVisible = true;
                            vm.ErrorMessageText = AppResources.REPLACEASSETPAGE_NOT_ASSIGN;
                        }
                    }

                    this.ReleaseTapLock();
                }
            };
        }

        /// <summary>
        /// Fires on every text change, so a fresh scan clears an earlier error.
        /// </summary>
        void Barcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            //  Hide error message when scan again
            lblErrorMessage.IsVisible = false;
        }
    }
}
