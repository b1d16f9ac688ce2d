/*
 * Shows a list of notification locations from a view model and syncs that list when the page is
 * built and when the refresh button is clicked. Tapping an item opens a details page for that
 * location. Both the refresh and the navigation run only when the tap lock is acquired, and then
 * release it. Each time the page appears, it rebuilds every location's checked/total task count.
 */
using System;
using System.Linq;
using SELDALIX.Core.Model.Notification;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationLocationPage : ContentPage, ITapLock
    {
        private static readonly string TAG = "NotificationLocationPage";
        private NotificationLocationViewModel vm;

        TapLock ITapLock.TapLockVar { get; set; }

        public NotificationLocationPage()
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            vm = new NotificationLocationViewModel();
            BindingContext = vm;

            Title = "Alerts";
            // Clearing the selection at once leaves no row highlighted, so tapping the same row
            // again still raises ItemTapped.
            listView.ItemSelected += (sender, e) => { ((ListView) sender).SelectedItem = null; };
            listView.ItemTapped += ListView_ItemTapped;
            btnRefresh.Clicked += (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    vm.Synchronize();
                    this.ReleaseTapLock();
                }
            };
            vm.Synchronize();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // For example, three tasks with one checked give "1/3", and a location whose task list
            // is null shows "0/0".
            foreach (var item in vm.NotificationLocations)
                item.TasksCount = $"{item.NotificationTasks?.Count(x => x.Checked) ?? 0}/{item.NotificationTasks?.Count ?? 0}";
        }

        private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
                return;

            if (this.AquireTapLock())
            {
                var notificationLocation = (NotificationLocation) e.Item;
                // The lock is released only after PushAsync finishes, so no second details page is
                // pushed while it is held.
                await Navigation.PushAsync(new NotificationLocationDetailsPage(notificationLocation));
                this.ReleaseTapLock();
            }
        }
    }
}
