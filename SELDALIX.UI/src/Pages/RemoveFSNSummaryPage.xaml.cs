using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    /// <summary>
    /// The end of an FSN gateway retrieval: after success only Finish work, after an error Later
    /// (back to the menu) or Again (back to the confirmation).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoveFSNSummaryPage : GradientContentPage, ITapLock
    {
        private static readonly string TAG = "RemoveFSNSummaryPage";

        TapLock ITapLock.TapLockVar { get; set; }
        private RemoveFSNSummaryViewModel vm;

        public RemoveFSNSummaryPage(bool wasError = false)
        {
            Log.Debug(TAG, ".ctor");
            this.vm = new RemoveFSNSummaryViewModel(wasError);
            this.BindingContext = this.vm;

            InitializeComponent();

            this.Title = AppResources.FSN_RETRIEVED_TITLE;

            btnAgain.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    await Navigation.PopAsync(true);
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

            // As after the other summaries, the sync page opens over the menu.
            btnFinishWork.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    await App.Current.MainPage.Navigation.PopToRootAsync(false);
                    await App.Current.MainPage.Navigation.PushModalAsync(new SyncPage(false));
                    this.ReleaseTapLock();
                }
            };
        }
    }
}
