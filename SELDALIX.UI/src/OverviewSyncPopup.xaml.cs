using System.Collections.Generic;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Shown modally after a sync: the active monitored locations of each synced area, red
    /// first, then yellow, then green. OK closes it through the navigation it was opened from.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OverviewSyncPopup : ContentPage
    {
        static readonly string TAG = "OverviewSyncPopup";

        OverviewSyncPopupViewModel vm;

        public OverviewSyncPopup(INavigation navigation, List<string> syncedAreas)
        {
            Log.Debug(TAG, ".ctor");
            vm = new OverviewSyncPopupViewModel(syncedAreas);
            BindingContext = vm;
            InitializeComponent();

            btnClose.Clicked += async (s, e) => await navigation.PopModalAsync();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            vm.IsBusy = true;
            await vm.Synchronize();
            vm.IsBusy = false;
        }
    }
}
