/*
 * Shows the summary after an asset removal or, with isFSN set, after an FSN retrieval, and offers
 * two ways to continue. A RemoveAssetSummaryViewModel is built from the sensor ID and becomes the
 * binding context before the XAML is loaded. Both button handlers are guarded by the tap lock and
 * change the navigation stack of the application's main page.
 */
using System;
using SELDALIX.UI.Core;
using SELDALIX.Core.Util;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;

namespace SELDALIX.UI
{
    public partial class RemoveAssetSummaryPage : Renderer.GradientContentPage, ITapLock
    {
        private static readonly string TAG = "RemoveAssetSummaryPage";
        private RemoveAssetSummaryViewModel vm;

        // For ITapLock
        TapLock ITapLock.TapLockVar { get; set; }

        public RemoveAssetSummaryPage(string SensorId, bool isFSN = false)
        {
            Log.Debug(TAG, ".ctor");
            // The view model is created and bound before InitializeComponent, so XAML bindings
            // resolve against it as soon as the controls exist.
            this.vm = new RemoveAssetSummaryViewModel(SensorId, isFSN);
            this.BindingContext = this.vm;
            InitializeComponent();
            if(!isFSN)
            {
                this.Title = AppResources.ASSET_REMOVED_TITLE;
                SensorID.Text = string.Format(AppResources.RETROFIT_ID, this.vm.SensorId);
            }
            else
            {
                lblWhatNext.Text = "FSN Retrieved";
                this.Title = "Retrieve FSN Summary";
                // In FSN mode only finishing is offered, because the remove-next button is hidden.
                btnRemoveNextAsset.IsVisible = false;
            }

            btnRemoveNextAsset.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())
                {
                    // Two pops go back two pages in the main stack: the first without animation,
                    // the second animated.
                    await Application.Current.MainPage.Navigation.PopAsync(false);
                    await Application.Current.MainPage.Navigation.PopAsync(true);
                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())
                {
                    // Returns to the root page without animation, then opens the sync page modally
                    // on top of it.
                    await Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SyncPage(false));
                    this.ReleaseTapLock();
                }
            };

        }
    }
}
