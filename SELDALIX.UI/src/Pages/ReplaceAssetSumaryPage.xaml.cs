/*
 * Ends a replacement with two choices. One pops a single page without animation to replace another
 * asset. The other returns to the root page and opens the sync page modally. Each handler does
 * nothing unless AquireTapLock succeeds, and it releases the lock after its navigation completes.
 */
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class ReplaceAssetSumaryPage : GradientContentPage, ITapLock
    {
        private static readonly string TAG = "ReplaceAssetSumaryPage";

        private ReplaceAssetSummaryViewModel vm;

        /// <summary>
        /// Holds the state for the ITapLock helpers that the click handlers call.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        public ReplaceAssetSumaryPage()
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();


            btnAddNextAsset.Clicked += async (object sender, EventArgs args) =>
            {
                if (this.AquireTapLock())
                {
                    await Application.Current.MainPage.Navigation.PopAsync(false);
                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "btnFinishedwork.Clicked Popping");
                    // Popping to the root before pushing the modal page leaves only the root page
                    // beneath the sync page.
                    await Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    Log.Debug(TAG, "btnFinishedwork.Clicked Pushing SyncPage");
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SyncPage(false));
                    Log.Debug(TAG, "btnFinishedwork.Clicked Done");
                    this.ReleaseTapLock();
                }
            };
        }
    }
}
