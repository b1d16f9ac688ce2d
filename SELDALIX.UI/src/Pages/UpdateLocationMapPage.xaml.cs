/*
 * Lets the user place a device's GPS position on a map and save it with one of three buttons.
 * OnAppearing refreshes the current location. On its first successful run it also centres the map,
 * drops a pin and wires the centre image and map taps, all of which write the shared pos field
 * that the buttons read. Each button takes the tap lock and checks pos. It shows a modal wait page
 * around its view-model call, and on success pushes UpdateLocationSummary and strips the stack
 * down to MainPage and that summary. A BackendException shows an offline or update-failure alert
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class UpdateLocationMapPage : BaseFloorPlanPage<UpdateLocationMapPageViewModel>
    {
        /// <summary>
        /// Tag passed to Log.Debug so this page's log lines can be told apart.
        /// </summary>
        static readonly string TAG = "UpdateLocationMapPage";

        /// <summary>
        /// Position chosen for the device: set from the GPS fix when OnAppearing first sets up the map, then replaced by
        /// the centre button or a tap on the map. A zero latitude or longitude is treated as "no
        /// fix" by every save button.
        /// </summary>
        private Position pos;

        /// <summary>
        /// True once OnAppearing has set up the map, pin and tap handlers.
        /// </summary>
        private bool mapReady;

        /// <summary>
        /// The base is told this is a GPS-update operation on a non-gateway device. The handlers
        /// below capture asset and area, and only btnUpdLocation reads area, passing its Id to the
        /// view model.
        /// </summary>
        public UpdateLocationMapPage (Asset asset, Area area) 
        : base (asset.SensorId, Operation.UpdateGPS, isGateway: false, title: AppResources.UPD_GPS)
        {
            Log.Debug (TAG, ".ctor for sensorID = " + asset.SensorId);

            InitializeComponent ();

            // A null sensor id ends construction here, before the view model, detail view or any
            // button handler is set up.
            if (asset.SensorId == null)
                throw new ArgumentNullException ("SensorId");

            // The view model is later handed to the summary page as its binding context, so the
            // device id set here travels with it.
            vm.DeviceId = asset.SensorId;

            // The detail view is built from the view model's Details together with the asset
            // passed in.
            details.Children.Add (ViewCreator.FullDetailViewCreator (vm.Details, asset));

            // Saves through UpdateMonitorLocationSync, which returns a SendAssetResult instead of
            // a status string. The summary is pushed with that result, and no "OK" check is made.
            btnUnsyncUpdSyncLocation.Clicked += async (s, e) =>
            {
                // The tap lock stops a double tap from starting two saves at once; it is released
                // only after the whole handler body has run.
                if (this.AquireTapLock ())
                {
                    try
                    {
                        // Both coordinates must be non-zero. For example, (0, 12.5) counts as no
                        // fix and sends the user to OpenSettingsGps instead of saving.
                        if (pos.Latitude != 0 && pos.Longitude != 0)
                        {
                            PleaseWaitPage page = new PleaseWaitPage ();
                            await Navigation.PushModalAsync (page);
                            SendAssetResult result;
                            // This result is handed to the summary page, whose error-details
                            // button shows it.
                            result = await vm.UpdateMonitorLocationSync (asset.SensorId, pos.Latitude, pos.Longitude);
                            // The wait page is dismissed without animation before the summary is
                            // pushed on the main stack.
                            await Navigation.PopModalAsync (false);

                            List<Page> pagesToDel = new List<Page> ();
                            // The summary is pushed before anything is removed, so the stack is
                            // never empty. A stack of MainPage, UpdateLocationPage, this page and
                            // the summary ends as MainPage and the summary.
                            await Navigation.PushAsync (new UpdateLocationSummary (asset.SensorId, result, vm));

                            // Pages are gathered into a list first and removed in a second loop,
                            // so the stack is not changed while it is being enumerated.
                            foreach (Page p in Navigation.NavigationStack)
                            {
                                if (!(p is MainPage) && !(p is UpdateLocationSummary))
                                    pagesToDel.Add (p);
                            }

                            foreach (Page p in pagesToDel)
                                Navigation.RemovePage (p);
                        }
                        else
                            await this.OpenSettingsGps ();
                    }
                    catch(BackendException ex)
                    {
                        // IsConnectionError chooses between the offline message and the generic
                        // update-failure message.
                        if (ex.IsConnectionError)
                            await this.DisplayAlert ("Error", AppResources.INTERNET_OFFLINE, "Ok");
                        else
                            await this.DisplayAlert ("Error", AppResources.ERR_UPD_LOCATION, "Ok");

                        // Pops the wait page that was pushed before the view-model call, this time
                        // with animation.
                        await Navigation.PopModalAsync ();
                    }

                    this.ReleaseTapLock ();
                }
            };

            // Saves through UpdateMonitorLocationDB, which is called without await and returns a
            // status string. The summary gets a null result, so the error-details path there has
            // no send result to show.
            btnUnsyncUpdLocation.Clicked += async (sender, e) =>
            {
                if (this.AquireTapLock())
                {
                    try
                    {
                        if (pos.Latitude != 0 && pos.Longitude != 0)
                        {
                            PleaseWaitPage page = new PleaseWaitPage ();
                            await Navigation.PushModalAsync (page);

                            // The call completes synchronously while the wait page is on screen;
                            // its string decides the outcome below.
                            string resp = vm.UpdateMonitorLocationDB (asset.SensorId, pos.Latitude, pos.Longitude);
                            await Navigation.PopModalAsync (false);

                            // The comparison is made after ToUpper, so "ok", "Ok" and "OK" all
                            // count as success, and any other text shows the alert.
                            if (resp.ToUpper () == "OK")
                            {
                                List<Page> pagesToDel = new List<Page> ();
                                await Navigation.PushAsync (new UpdateLocationSummary (asset.SensorId, null, vm));

                                foreach (Page p in Navigation.NavigationStack)
                                {
                                    if (!(p is MainPage) && !(p is UpdateLocationSummary))
                                        pagesToDel.Add (p);
                                }

                                foreach (Page p in pagesToDel)
                                    Navigation.RemovePage (p);
                            }
                            else
                                await this.DisplayAlert ("Alert", AppResources.ERR_UPD_LOCATION, "Ok");
                        }
                        else
                            await this.OpenSettingsGps ();
                    }
                    catch (BackendException ex)
                    {
                        if (ex.IsConnectionError)
                            await this.DisplayAlert ("Error", AppResources.INTERNET_OFFLINE, "Ok");
                        else
                            await this.DisplayAlert ("Error", AppResources.ERR_UPD_LOCATION, "Ok");

                        await Navigation.PopModalAsync ();
                    }

                    this.ReleaseTapLock ();
                }
            };

            // Saves through the awaited UpdateMonitorLocation. This is the only button that also
            // sends the area's Id, and like the DB path it checks for an "OK" reply and passes a
            // null result to the summary.
            btnUpdLocation.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock ())
                {
                    try
                    {
                        if (pos.Latitude != 0 && pos.Longitude != 0)
                        {
                            PleaseWaitPage page = new PleaseWaitPage ();
                            await Navigation.PushModalAsync (page);

                            // area.Id comes from the Area given to the constructor.
                            string resp = await vm.UpdateMonitorLocation (area.Id, asset.SensorId, pos.Latitude, pos.Longitude);
                            await Navigation.PopModalAsync (false);

                            if (resp.ToUpper () == "OK")
                            {
                                List<Page> pagesToDel = new List<Page> ();
                                await Navigation.PushAsync (new UpdateLocationSummary (asset.SensorId, null, vm));

                                foreach (Page p in Navigation.NavigationStack)
                                {
                                    if (!(p is MainPage) && !(p is UpdateLocationSummary))
                                        pagesToDel.Add (p);
                                }

                                foreach (Page p in pagesToDel)
                                    Navigation.RemovePage (p);
                            }
                            else
                                await this.DisplayAlert ("Alert", AppResources.ERR_UPD_LOCATION, "Ok");
                        }
                        else
                            await this.OpenSettingsGps ();
                    }
                    catch (BackendException ex)
                    {
                        if (ex.IsConnectionError)
                            await this.DisplayAlert ("Error", AppResources.INTERNET_OFFLINE, "Ok");
                        else
                            await this.DisplayAlert ("Error", AppResources.ERR_UPD_LOCATION, "Ok");

                        await Navigation.PopModalAsync ();
                    }

                    this.ReleaseTapLock ();
                }
            };
        }

        /// <summary>
        /// Called when there is no usable position. On Android the permission status decides the
        /// advice. If permission is granted, location is likely switched off, so the device
        /// settings are offered; otherwise the app's permission screen is offered. iOS always
        /// offers settings, other platforms get nothing, and Cancel just closes the alert.
        /// </summary>
        private async Task OpenSettingsGps()
        {
            if (Device.RuntimePlatform == "Android")
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync (Permission.Location);
                if (status == PermissionStatus.Granted)
                {
                    if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                        DependencyService.Get<ISettingsService> ().OpenSettings ();
                }
                else
                {
                    if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION_PERMISSIONS, AppResources.SETTINGS, "Cancel"))
                        DependencyService.Get<ISettingsService> ().OpenAndroidPermissions ();
                }
            }

            if (Device.RuntimePlatform == "iOS")
            {
                if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                    DependencyService.Get<ISettingsService> ().OpenSettings ();
            }
        }

        /// <summary>
        /// Runs on every appearance and always refreshes the location, so App.location stays
        /// current for the centre-image tap. Map setup runs only once, guarded by mapReady.
        /// </summary>
        protected override async void OnAppearing ()
        {
            base.OnAppearing ();

            await App.GetCurrentLocation ();

            // Returning here stops the pin and the tap handlers from being added a second time
            // when the page reappears.
            if (mapReady)
                return;

            // With no location object nothing is set up and mapReady stays false, so the next
            // appearance tries again.
            if (SELDALIX.Core.App.location != null)
            {
                pos = new Position (SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);

                #region Funcion par controlar los problemas de gps en Android, ios
                // A zero coordinate shows the same advice as OpenSettingsGps, but the page is
                // popped whichever button the user picks.
                if (pos.Latitude == 0 || pos.Longitude == 0)
                {
                    if (Device.RuntimePlatform == "Android")
                    {
                        var status = await CrossPermissions.Current.CheckPermissionStatusAsync (Permission.Location);
                        if (status == PermissionStatus.Granted)
                        {
                            if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                            {
                                DependencyService.Get<ISettingsService> ().OpenSettings ();
                                await Navigation.PopAsync ();
                            }
                            else
                                await Navigation.PopAsync ();
                        }
                        else
                        {
                            if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION_PERMISSIONS, AppResources.SETTINGS, "Cancel"))
                            {
                                DependencyService.Get<ISettingsService> ().OpenAndroidPermissions ();
                                await Navigation.PopAsync ();
                            }
                            else
                                await Navigation.PopAsync ();
                        }

                        // Returning skips map setup, so a map is never centred on a zero position
                        // and mapReady stays false.
                        return;
                    }

                    if (Device.RuntimePlatform == "iOS")
                    {
                        if (await this.DisplayAlert ("Error", AppResources.WE_NEED_LOCATION, AppResources.SETTINGS, "Cancel"))
                        {
                            DependencyService.Get<ISettingsService> ().OpenSettings ();
                            await Navigation.PopAsync ();
                        }
                        else
                            await Navigation.PopAsync ();

                        return;
                    }
                }
                #endregion

                // Centres the map on the fix with a 0.3-mile radius.
                mapMonitor.MoveToRegion (MapSpan.FromCenterAndRadius (pos, Distance.FromMiles (.3)));

                var OnPin = new Pin
                {
                    Type = PinType.Place,
                    Position = pos,
                    Label = "Monitor",
                    Address = "Monitor"
                };

                // The initial pin marks the current fix, which is also what pos holds until the
                // user changes it.
                mapMonitor.Pins.Add (OnPin);

                var imageTapGestureRecognizer = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1,
                };
                // Tapping the centre image resets pos to the latest App.location, which the
                // awaited refresh in OnAppearing keeps current. It then replaces the pin and
                // recentres the map.
                imageTapGestureRecognizer.Tapped += (sender, e) =>
                {
                    //refresh map to refresh device location
                    Device.BeginInvokeOnMainThread (() =>
                        {
                            pos = new Position (SELDALIX.Core.App.location.Latitude, SELDALIX.Core.App.location.Longitude);
                            // Clearing first keeps exactly one pin on the map.
                            mapMonitor.Pins.Clear ();

                            var OnPin = new Pin
                            {
                                Type = PinType.Place,
                                Position = pos,
                                Label = "Monitor",
                                Address = "Monitor"
                            };

                            mapMonitor.Pins.Add (OnPin);
                            mapMonitor.MoveToRegion (MapSpan.FromCenterAndRadius (pos, Distance.FromMiles (.3)));
                        });
                };
                imgCenter.GestureRecognizers.Add (imageTapGestureRecognizer);
                // Set once the pin and centre handler are in place, so later appearances return
                // early.
                mapReady = true;

                // A map tap moves pos and the pin to the tapped point without moving the map; that
                // point is what any save button sends.
                mapMonitor.Tapped += (object sender, MapTapEventArgs e) =>
                {
                    pos = new Position (e.Position.Latitude, e.Position.Longitude);
                    mapMonitor.Pins.Clear ();

                    var OnPin = new Pin
                    {
                        Type = PinType.Place,
                        Position = pos,
                        Label = "Monitor",
                        Address = "Monitor"
                    };

                    mapMonitor.Pins.Add (OnPin);
                };
            }
        }
    }
}
