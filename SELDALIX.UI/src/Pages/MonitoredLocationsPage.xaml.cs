/*
 * Lists the monitored locations of a device installation, synchronizing the view model each time
 * the page appears. When a backend error isn't handled by the shared handler, its message is
 * shown, cut to 200 characters. A tap either opens the location's details or, in Existing mode,
 * stores the location on the installation details and moves on to the floor plan. A tap lock
 * blocks further taps while a page push is in progress.
 */
using System;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitoredLocationsPage : ContentPage, ITapLock
    {
        private static readonly string TAG = "SyncDetailsPage";

        MonitoredLocationsPageViewModel vm;

        public MonitoredLocationsPage(DeviceInstallationDetails deviceDetails)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            vm = new MonitoredLocationsPageViewModel(deviceDetails);
            BindingContext = vm;
            vm.ShowSyncing = true;
            Title = SELDALIX.UI.Resx.AppResources.MONITORED_LOCATION_TITLE;
            // Clearing the selection as soon as it is set means no row stays highlighted; the
            // actual work is done in the ItemTapped handlers.
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null; 
            };
            // The handler is chosen once, from the installation mode at construction. In Existing
            // mode a tap picks a location for the floor plan instead of opening its details.
            if (vm.DeviceDetails.InstallationMode.Equals(InstallationMode.Existing))
            {
                listView.ItemTapped += ListView_ItemTappedFloorPlanChangeMode;
            }
            else
            {
                listView.ItemTapped += ListView_ItemTapped;
            }
        }


        /// <summary>
        /// Holds the lock state that AquireTapLock and ReleaseTapLock work on for this page.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                await vm.Synchronize();
            }
            catch (BackendException ex)
            {
                // A true result means the shared handler has dealt with the error itself, so no
                // message is shown.
                if (await BackendExceptionHandler.HandleBackendExceptionAsync(ex, this))
                {
                    return;
                }
                else
                {
                    lblErrorMessage.Text = ex.Message;
                    // Long messages are cut, so a 350-character message shows only its first 200
                    // characters.
                    if (lblErrorMessage.Text.Length > 200)
                    {
                        lblErrorMessage.Text = lblErrorMessage.Text.Substring(0, 200);
                    }
                }
            }

        }

        async void ListView_ItemTapped(Object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
            {
                return;
            }

            // While a lock is held, a second quick tap does nothing.
            if (this.AquireTapLock())
            {
                var monitoredLocation = (MonitoredLocation)e.Item;

              await  Navigation.PushAsync(new MonitoredLocationDetailsPage(this.vm.DeviceDetails.AreaId, monitoredLocation));
                this.ReleaseTapLock();
            }
        }

        async void ListView_ItemTappedFloorPlanChangeMode(Object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
            {
                return;
            }

            if (this.AquireTapLock())
            {
                // FloorPlanPage receives this same DeviceDetails object, so it sees the chosen
                // location.
                vm.DeviceDetails.MonitoredLocation = (MonitoredLocation)e.Item;

                await Navigation.PushAsync(new FloorPlanPage(vm.DeviceDetails, false, null));

                // Once the floor plan is pushed, this list is removed from the stack, so going
                // back from the floor plan skips it.
                Methods.RemovePage(typeof(MonitoredLocationsPage), Application.Current.MainPage.Navigation);
                this.ReleaseTapLock();
            }


        }
    }
}
