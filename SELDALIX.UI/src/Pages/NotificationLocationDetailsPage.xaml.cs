/*
 * Shows the alert checklist for one notification location and opens the matching asset's device
 * page when a task is tapped. The constructor wraps the location in a view model that serves as
 * the binding context. Tap handling holds a tap lock, looks the asset up by the task's monitor id,
 * and then either warns that data is missing or opens the device page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.UI.Core;
using SELDALIX.Core.Model.Notification;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model;


namespace SELDALIX.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationLocationDetailsPage : ContentPage, ITapLock
	{
        NotificationLocationDetailsViewModel vm;

        static string TAG = "NotificationLocationDetailsPage";

        TapLock ITapLock.TapLockVar { get; set; }

        public NotificationLocationDetailsPage (NotificationLocation notificationLocation)
		{
            Log.Debug(TAG, ".ctor");

            InitializeComponent ();

            vm = new NotificationLocationDetailsViewModel();
            vm.NotificationLocation = notificationLocation;

            this.BindingContext = vm;
            this.Title = "Alerts Checklist";

            // Clearing the selection straight away keeps tapped rows from staying highlighted.
            listView.ItemSelected += (sender, e) => {
                ((ListView)sender).SelectedItem = null;
            };

            listView.ItemTapped += ListView_ItemTapped;
        }

        private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
                return;

            // Taps that arrive while another tap is still being handled are dropped. Every return
            // after this point must release the lock.
            if (!this.AquireTapLock())
                return;

            // Every item is expected to be a NotificationTask. Any other type would throw here.
            NotificationTask task = (NotificationTask) e.Item;
            var asset = Repository.Instance.GetAssetByMonitorId(task.MonitorId);
            
            if(asset==null)
            {
                //fresh install, user has to get all data first
                await DisplayAlert("Asset not found", "Please go back to synchronization and try get actual data.", SELDALIX.UI.Resx.AppResources.OK);
                // Without this release, all later taps on this page would be ignored.
                this.ReleaseTapLock();
                return;
            }
            
            // The lock is held until the device page has been pushed, so quick repeated taps can't
            // open it twice.
            await this.Navigation.PushModalAsync(new DeviceItemPage(asset), false);

            this.ReleaseTapLock();
        }
    }
}
