using System;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    /// <summary>
    /// This page will display an address giving a position
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : SELDALIX.UI.Renderer.GradientContentPage
    {
        private bool _firstTime = true;
        private bool _deleteFSN;
        private Gateway _gateway;
        private DeviceInstallationDetails _gatewayToReplace;
        private double _latitude;
        private double _longitude;

        private MapPageViewModel vm;
        
        public MapPage(Gateway gateway, bool delete = false)
        {
            Log.Debug(TAG, ".ctor");
            _deleteFSN = delete;

            // The delete flag picks the FSN variants of every page state, and each later state
            // change branches on it the same way.
            if (!delete)
            {
                vm = new MapPageViewModel { PageState = MapPageState.Loading };
            }
            else
            {
                vm = new MapPageViewModel { PageState = MapPageState.LoadingFSN };
            }

            BindingContext = vm;
            InitializeComponent();
            _gateway = gateway;


            InitializeMap();
            btnConfirm.Clicked += BtnConfirm;
            btnConfirmWithout.Clicked += BtnConfirmWithoutGPS;
            btnConfirmWithoutFSNDelete.Clicked += BtnConfirmDeleteWithoutGPS;
            btnConfirmDelete.Clicked += BtnConfirmDelete;
            btnErrorConfirmWithout.Clicked += BtnConfirmWithoutGPS;
            btnErrorConfirmWithoutFSN.Clicked += BtnConfirmDeleteWithoutGPS;
        }

        /// <summary>
        /// Initializes The map and the google API to get the user position
        /// </summary>
        public async void InitializeMap()
        {
            try
            {
                // Geolocation being switched off goes straight to an error state. When it is on
                // but unsupported or unavailable, nothing starts and the page stays in its loading
                // state.
                if (CrossGeolocator.Current.IsGeolocationEnabled == false)
                {
                    ShowGpsError();
                }
                else
                {
                    if (IsLocationAvailable())
                    {
                        await StartListening();
                    }
                }
            }
            catch (GeolocationException)
            {
                ShowGpsError();
            }
            catch (UnauthorizedAccessException)
            {
                ShowGpsError();
            }
        }
        
        /// <summary>
        /// Shows the error state of the flow in use, installation or deletion, with the same
        /// message in both.
        /// </summary>
        private void ShowGpsError()
        {
            vm.PageState = _deleteFSN ? MapPageState.ErrorFSN : MapPageState.Error;
            vm.SearchingProgressMessage = "GPS is not available";
        }

        /// <summary>
        /// Check if the user has the gps available
        /// </summary>
        /// <returns>true if the gps is available, false otherwise</returns>
        public bool IsLocationAvailable()
        {
            if (!CrossGeolocator.IsSupported)
            {
                return false;
            }

            return CrossGeolocator.Current.IsGeolocationAvailable;
        }

        /// <summary>
        /// Event for confirm button
        /// </summary>
        /// <param name="sender">Object that trigger the event</param>
        /// <param name="e">Arguments of the event</param>
        private async void BtnConfirm(object sender, EventArgs e)
        {
            // The area name is read from the view model at click time, so later edits to it are
            // included.
            _gatewayToReplace.AreaName = vm.AreaName; 
            await Navigation.PushAsync(new ConfirmGatewayDeploymentPage(_gatewayToReplace, true));
        }

        /// <summary>
        /// Event for confirm delete FSN button
        /// </summary>
        /// <param name="sender">Object that trigger the event</param>
        /// <param name="e">Arguments of the event</param>
        private async void BtnConfirmDelete(object sender, EventArgs e)
        {
            _gatewayToReplace.AreaName = vm.AreaName; 
            await Navigation.PushAsync(new ConfirmFSNRemovePage(_gateway, _gatewayToReplace));
        }

        private async void BtnConfirmDeleteWithoutGPS(object sender, EventArgs e)
        {
            // This rebuilds _gatewayToReplace from _latitude/_longitude. They are 0, 0 unless an
            // address lookup failed earlier, in which case they hold the last raw fix.
            this.SetZeroPosition();
            _gatewayToReplace.AreaName = vm.AreaName; 
            await Navigation.PushAsync(new ConfirmFSNRemovePage(_gateway, _gatewayToReplace));
        }

        private async void BtnConfirmWithoutGPS(object sender, EventArgs e)
        {
            // This replaces any details built by SetPosition, so the address fields are dropped
            // and only the stored coordinates remain.
            this.SetZeroPosition();
            _gatewayToReplace.AreaName = vm.AreaName; 
            await Navigation.PushAsync(new ConfirmGatewayDeploymentPage(_gatewayToReplace, true));
        }

        /// <summary>
        /// Event to change the position name and display it in the address bar
        /// </summary>
        /// <param name="sender">Object that trigger the event</param>
        /// <param name="e">Arguments of the event</param>
        private async void PositionChanged(object sender, PositionEventArgs e)
        {
            var position = e.Position;
            await SetPosition(position);
        }

        /// <summary>
        /// Event handling if gps is not available during the sarch 
        /// </summary>
        /// <param name="sender">Object that trigger the event</param>
        /// <param name="e">Arguments of the event</param>
        private async void PositionError(object sender, PositionErrorEventArgs e)
        {
            // On the first error the page shows the searching state and listening is started
            // again. The state then falls through to the error state below in either case.
            if (_firstTime)
            {
                if (!_deleteFSN)
                {
                    vm.PageState = MapPageState.Searching;
                }
                else
                {
                    vm.PageState = MapPageState.LoadingFSN;
                }

                await StartListening();
                // This is cleared only after the restart attempt, so later errors skip straight to
                // the error state.
                _firstTime = false;
            }

            ShowGpsError();
            await StopListening();
        }

        /// <summary>
        /// Set the position name with the actual position 
        /// </summary>
        /// <param name="position">Position of the user</param>
        /// <returns></returns>
        private async Task SetPosition(Plugin.Geolocator.Abstractions.Position position)
        {
            try
            {
                if (!_deleteFSN)
                {
                    vm.PageState = MapPageState.Found;
                }
                else
                {
                    vm.PageState = MapPageState.FoundFSN;
                }

                // First() throws InvalidOperationException when the lookup returns no address; the
                // catch below then keeps the raw coordinates so that continuing without GPS can
                // still send them.
                var address = (await CrossGeolocator.Current.GetAddressesForPositionAsync(position)).First();

                if (!_deleteFSN)
                {
                    // The map is centred on the fix with a 1000 metre radius. The delete flow uses
                    // its own map control.
                    this.googleMap.MoveToRegion(MapSpan.FromCenterAndRadius(
                        new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude),
                        Distance.FromMeters(1000)));
                }
                else
                {
                    this.googleMapDelete.MoveToRegion(MapSpan.FromCenterAndRadius(
                        new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude),
                        Distance.FromMeters(1000)));
                }

                // A null gateway or an empty OwningAreaId gives an empty area id here.
                string owningAreaId = !string.IsNullOrEmpty(_gateway?.OwningAreaId)
                    ? _gateway?.OwningAreaId
                    : string.Empty;
                // The confirm handlers read this object, so it is rebuilt on every position
                // update. Street joins the two parts with a space, so "Main St" and "12" give
                // "Main St 12". Null parts become empty text, which can leave a lone space.
                _gatewayToReplace = new DeviceInstallationDetails(owningAreaId, _gateway.DeviceType, 1,
                    InstallationMode.Standard)
                {
                    Latitude = address.Latitude, Longitude = address.Longitude, CountryName = address.CountryName,
                    Locality = address.Locality, State = address.SubLocality ?? string.Empty,
                    Street = address.Thoroughfare + " " + address.SubThoroughfare,
                    PostalCode = address.PostalCode ?? string.Empty, Operation = Operation.FIELD_SERVICE_REPLACE_GATEWAY
                };
                // X and Y are reset to 0 on the shared gateway before it is attached to the
                // installation details.
                _gateway.X = 0;
                _gateway.Y = 0;
                _gatewayToReplace.Gateway = _gateway;
            }
            catch (InvalidOperationException e)
            {
                if (!_deleteFSN)
                {
                    Log.Debug(TAG, "SetPosition InvalidOperationException :: " + e.Message);
                    vm.PageState = MapPageState.Error;						
                    // Coordinates are rounded to 4 decimals for display, so 48.858370 shows as
                    // 48.8584. The stored fields keep full precision.
                    vm.SearchingProgressMessage = $"Error while retrieving the address for:{Environment.NewLine}Latitude: {Math.Round(position.Latitude, 4)}{Environment.NewLine}Longitude: {Math.Round(position.Longitude, 4)}";
                    // These two fields are only set here, and only when not deleting. Otherwise
                    // SetZeroPosition sends 0, 0.
                    _latitude = position.Latitude;
                    _longitude = position.Longitude;
                }
                else
                {
                    vm.PageState = MapPageState.ErrorFSN;
                }
            }
            catch (System.IO.IOException exp)
            {
                if (!_deleteFSN)
                {
                    Log.Debug(TAG, "SetPosition IOException :: " + exp.Message);
                    vm.PageState = MapPageState.Error;
                }
                else
                {
                    vm.PageState = MapPageState.ErrorFSN;
                }
            }
        }

        /// <summary>
        /// Set the GPS position to 0 0
        /// </summary>
        private void SetZeroPosition()
        {
            // This uses the same area id rule as SetPosition, so both paths build matching
            // details.
            string owningAreaId = !string.IsNullOrEmpty(_gateway?.OwningAreaId)
                ? _gateway?.OwningAreaId
                : string.Empty;
            _gatewayToReplace = new DeviceInstallationDetails(owningAreaId, _gateway.DeviceType, 1, InstallationMode.Standard)
            {
                Latitude = _latitude, Longitude = _longitude, Operation = Operation.FIELD_SERVICE_REPLACE_GATEWAY
            };
            _gateway.X = 0;
            _gateway.Y = 0;
            _gatewayToReplace.Gateway = _gateway;
        }

        /// <summary>
        /// Initialize the Listener and the actual position if the actual position isn't null
        /// </summary>
        private async Task StartListening()
        {
            try
            { 
                // last known position
                var position = await CrossGeolocator.Current.GetLastKnownLocationAsync();
                // A null last-known position is skipped, and the page waits for the listener to
                // report one.
                if (position != null)
                {
                    await SetPosition(position);
                }

                // If listening is already running, this returns early so the PositionChanged and
                // PositionError handlers are not added a second time.
                if (CrossGeolocator.Current.IsListening)
                {
                    return;
                }

                // Listener, getting the actual position
                await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(10), 1000,
                    false);

                // Handlers are attached after listening starts and removed in StopListening, so
                // their number stays matched with the listening state.
                CrossGeolocator.Current.PositionChanged += PositionChanged;
                CrossGeolocator.Current.PositionError += PositionError;
            }
            catch (GeolocationException)
            {
                ShowGpsError();
            }
        }

        /// <summary>
        /// Stopping the Listener
        /// </summary>
        private async Task StopListening()
        {
            if (!CrossGeolocator.Current.IsListening)
                return;

            await CrossGeolocator.Current.StopListeningAsync();

            // Detaching keeps later geolocator events from updating this page after an error.
            CrossGeolocator.Current.PositionChanged -= PositionChanged;
            CrossGeolocator.Current.PositionError -= PositionError;
        }
    }
}
