/*
 * Shows the outcome of a replacement. It binds a ReplaceFSNSummaryViewModel built from the error
 * flag and appends any error message to the error label. Each of its three buttons takes the
 * shared tap lock before navigating: one goes back a page, one returns to the root, and one
 * returns to the root and then opens SyncPage modally.
 */
using System;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplaceFSNSummary : GradientContentPage, ITapLock
    {
        private static readonly string TAG = "ReplaceFSNSummary";

        TapLock ITapLock.TapLockVar { get; set; }
        private ReplaceFSNSummaryViewModel vm;

        public ReplaceFSNSummary(bool wasError = false, string errorMessage = "")
        {
            Log.Debug(TAG, ".ctor");
            this.vm = new ReplaceFSNSummaryViewModel(wasError);
            // The binding context is set before InitializeComponent, so the XAML bindings find the
            // view model as soon as they are created.
            this.BindingContext = this.vm;

            InitializeComponent();

            this.Title = AppResources.FSN_REPLACED_TITLE;

            // A null or empty message leaves the label unchanged; otherwise the message goes on a
            // new line after the existing text.
            lblError.Text += !string.IsNullOrEmpty(errorMessage) ? System.Environment.NewLine + errorMessage : string.Empty;

            btnAgain.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    await Navigation.PopAsync(true);
                    // The lock is held until the awaited pop finishes, so repeated taps cannot pop
                    // more than one page.
                    this.ReleaseTapLock();
                }
            };

            btnLater.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    await App.Current.MainPage.Navigation.PopToRootAsync(false);
                    this.ReleaseTapLock();
                }
            };

            btnFinishWork.Clicked += async (sender, e) =>
            {
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "btnFinishedwork.Clicked Popping");
                    await App.Current.MainPage.Navigation.PopToRootAsync(false);

                    Log.Debug(TAG, "btnFinishedwork.Clicked Pushing SyncPage");
                    // The stack is cleared first, so the sync page opens modally over the root
                    // page.
                    await App.Current.MainPage.Navigation.PushModalAsync(new SyncPage(false));
                    Log.Debug(TAG, "btnFinishedwork.Clicked Done");
                    this.ReleaseTapLock();
                }
            };
        }
    }
}
