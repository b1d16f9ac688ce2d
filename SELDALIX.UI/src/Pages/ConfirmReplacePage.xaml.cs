/*
 * Shows the old asset next to the replacement built from the new sensor and monitor ids. On
 * btnReplace, it confirms the swap through ConfirmReplaceViewModel and moves on to
 * ReplaceAssetSumaryPage.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmReplacePage : ContentPage, Core.ITapLock
    {
        private static readonly string TAG = "ConfirmReplacePage";
        private ConfirmReplaceViewModel vm;
        

        public ConfirmReplacePage(Asset oldAsset, string newSensorId, string newMonitorId)
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            vm = new ConfirmReplaceViewModel(oldAsset, newSensorId, newMonitorId);
            BindingContext = vm;

            Title = AppResources.CONFIRMREPLACEPAGE_TITLE;

            detailsOld.Children.Add(ViewCreator.DetailViewCreator(vm.Details, vm.OldAsset));
            detailsNew.Children.Add(ViewCreator.DetailViewCreator(vm.Details, vm.NewAsset));

            btnReplace.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    // The floor plan page and both scan pages of the replace flow are dropped
                    // before confirming, so Back from the summary skips them.
                    Methods.RemovePage(typeof(ReplaceAssetFloorPlanPage), Navigation);
                    Methods.RemovePage(typeof(ReplaceScanNewSensorIdPage), Navigation);
                    Methods.RemovePage(typeof(ReplaceScanNewMonitorIdPage), Navigation);

                    // ConfirmButtonClicked is called without await and nothing it returns is
                    // checked, so the summary is pushed straight after it.
                    vm.ConfirmButtonClicked();

                    await Navigation.PushAsync(new ReplaceAssetSumaryPage());
                    // This page is removed only once the summary is on top of the stack.
                    Methods.RemovePage(typeof(ConfirmReplacePage), Navigation);

                    this.ReleaseTapLock();
                }
            };
        }

        TapLock ITapLock.TapLockVar { get; set; }
    }
}
