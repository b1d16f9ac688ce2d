/*
 * Boots the application by filling the shared native service holder from the platform dependency
 * service. It then sets up the database, connectivity tracking, crash reporting, resource culture
 * and the feature-flag connector, and picks the first page. With no stored authentication token
 * the user sees the login page, otherwise the main page, each inside a navigation page styled with
 * colours from App.xaml. Static members hold state the rest of the UI reads: network reachability,
 * kept current by a connectivity event, and the last location fix written by GetCurrentLocation.
 */
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Resx;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX
{
    using SELDALIX.Core;
    using SELDALIX.Core.Dependencies;
    using SELDALIX.Core.Model;
    using SELDALIX.Core.Services;
    using SELDALIX.Core.Util;
    using SELDALIX.UI;
    using Plugin.Connectivity;
    using Plugin.Connectivity.Abstractions;
    using Plugin.Geolocator;
    using Plugin.Geolocator.Abstractions;
    using Plugin.Permissions;
    using Plugin.Permissions.Abstractions;
    using Xamarin.Forms.Maps;
    using Position = Xamarin.Forms.Maps.Position;

    public partial class App : Application
    {
        private static readonly string TAG = "App";

        /// <summary>
        /// Seeded from the connectivity plugin at start-up and updated on every connectivity change
        /// event.
        /// </summary>
        public static bool IsNetworkReachable;
        public static INavigation navigation;
        /// <summary>
        /// Set only when GetCurrentLocation gets a fresh fix; a last known location leaves it
        /// untouched.
        /// </summary>
        public static Position? CurrentLocation;
        
        public static int ScreenHeight { get; set; }
        public static int ScreenWidth { get; set; }

        public App()
        {
            // Ten separator lines mark the start of a new app session in the log.
            for (int i = 0; i < 10; i++)
            {
                Log.Debug(TAG, "------------------------------------------------------------------------------");
            }

            // Loads App.xaml resources; the start pages below read "GarsalixBluePrimary" and
            // "SELDALIXWhite" from them, so this must stay first.
            InitializeComponent();

            // Native services are registered first among the setup steps, ahead of the database,
            // plugin, crash-reporting, localization and feature-flag setup.
            InitializeDependencies();

            InitializeDatabase();

            InitializePlugins();

            InitializeAppCenter();

            InitializeLocalization();

            InitializeLaunchDarkly();

            Log.Debug(TAG, "Start");

            // The token decides only the first page; both branches build the same styled
            // navigation page around a different root page.
            if (Configuration.AuthenticationToken == null)
            {
                Log.Debug(TAG, ".ctor No auth token, showing Login Page");

                MainPage = new NavigationPage(new LoginPage())
                {
                    BarBackgroundColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["GarsalixBluePrimary"],
                    BarTextColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["SELDALIXWhite"]
                };
            }
            else
            {
                Log.Debug(TAG, ".ctor Authorized, showing Main Page");

                MainPage = new NavigationPage(new MainPage())
                {
                    BarBackgroundColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["GarsalixBluePrimary"],
                    BarTextColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["SELDALIXWhite"]
                };
            }
        }

        /// <summary>
        /// Best-effort location lookup: any exception is swallowed, and the previously stored
        /// location stays as it was.
        /// </summary>
        public static async Task GetCurrentLocation()
        {
            PermissionStatus status = PermissionStatus.Unknown;
            try
            {
                // Only Android goes through the runtime permission check here; iOS goes straight
                // to the locator, and any other platform gets no fix.
                if (Device.RuntimePlatform.Equals("Android"))
                {
                    status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);

                    if (status != PermissionStatus.Granted)
                    {
                        // The rationale answer is not used; the status becomes whatever the
                        // request returns for location, or keeps its checked value if the result
                        // lacks that key.
                        await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Location);
                        var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Location);
                        if (results.ContainsKey(Permission.Location))
                            status = results[Permission.Location];
                    }
                }

                var locator = CrossGeolocator.Current;
                // Sets the desired accuracy to 100, in the plugin's unit of metres.
                locator.DesiredAccuracy = 100;

                // Listen for changes if the user moves
                locator.PositionChanged += (sender, e) =>
                {
                    // Later position updates overwrite Core.App.location directly, without
                    // touching CurrentLocation.
                    Core.App.location = new LocationModel() { Latitude = e.Position.Latitude, Longitude = e.Position.Longitude };
                };

                if ((Device.RuntimePlatform.Equals("Android") && status == PermissionStatus.Granted) ||
                    Device.RuntimePlatform.Equals("iOS"))
                {
                    // A cached position is tried first and ends the method; only when none exists
                    // does the method ask for a live one.
                    var position = await locator.GetLastKnownLocationAsync();

                    if (position != null)
                    {
                        Core.App.location = new LocationModel() { Latitude = position.Latitude, Longitude = position.Longitude };
                        return;
                    }

                    // Waits up to three seconds for a fresh fix, with no cancellation token and
                    // with heading included.
                    position = await locator.GetPositionAsync(TimeSpan.FromSeconds(3), null, true);

                    if (position != null)
                    {
                        CurrentLocation = new Position(position.Latitude, position.Longitude);

                        Core.App.location = new LocationModel()
                        {
                            Latitude = CurrentLocation.Value.Latitude,
                            Longitude = CurrentLocation.Value.Longitude
                        };
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void InitializePlugins()
        {
            // Reads the current state once, so the flag is right before the first change event
            // arrives.
            IsNetworkReachable = CrossConnectivity.Current.IsConnected;

            CrossConnectivity.Current.ConnectivityChanged += (object sender, ConnectivityChangedEventArgs args) =>
            {
                IsNetworkReachable = args.IsConnected;
            };
        }

        private void InitializeAppCenter()
        {
            string iosSecret = "<app-center-ios-secret>";
            string androidSecret = "<app-center-android-secret>";

            // AppCenter for crash reports 
            AppCenter.LogLevel = LogLevel.Verbose;

            // Every crash report is accepted for processing.
            Crashes.ShouldProcessErrorReport = report =>
            {
                return true; // return true if the crash report should be processed, otherwise false.
            };

            // These continuations only log their results once the tasks finish; they do not hold
            // up start-up.
            AppCenter.GetInstallIdAsync().ContinueWith(installId =>
            {
                AppCenterLog.Info("SELDALIX", "AppCenter.InstallId=" + installId.Result.ToString());
            });

            Crashes.HasCrashedInLastSessionAsync().ContinueWith(hasCrashed =>
            {
                AppCenterLog.Info("SELDALIX", "Crashes.HasCrashedInLastSession=" + hasCrashed.Result.ToString());
            });

            Crashes.GetLastSessionCrashReportAsync().ContinueWith(report =>
            {
                AppCenterLog.Info("SELDALIX", "Crashes.LastSessionCrashReport.Exception=" + report.Result?.Exception?.ToString());
            });

            Crashes.SendingErrorReport += (sender, e) =>
            {
                Log.Debug(TAG, "Sending error report");
            };

            Crashes.SentErrorReport += (sender, e) =>
            {
                Log.Debug(TAG, "Error report sent");
            };

            Crashes.FailedToSendErrorReport += (sender, e) =>
            {
                Log.Debug(TAG, "Failed to send error report");
            };

            // Starts the SDK with one key per platform in a single semicolon-separated string and
            // enables only the crash service.
            AppCenter.Start(
                $"ios={iosSecret}; android={androidSecret}",
                typeof(Crashes)
            );
        }

        protected override void OnStart()
        {

        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {

        }

        private void InitializeDependencies()
        {
            // Each service is looked up from the platform project's DependencyService
            // registrations and stored on the shared Native.Instance for non-UI code.
            Native.Instance.DeviceInfo = DependencyService.Get<IDeviceInfo>();
            Native.Instance.Localize = DependencyService.Get<ILocalize>();
            Native.Instance.SQLite = DependencyService.Get<ISQLite>();
            Native.Instance.HTTPClient = DependencyService.Get<IHTTPClient>();
            Native.Instance.StoreData = DependencyService.Get<IStoreData>();
            Native.Instance.Settings = DependencyService.Get<ISettings>();

            // The backend connector goes into the FreshMvvm container instead, as a single shared
            // instance.
            FreshMvvm.FreshIOC.Container.Register<IBackendConnector>(new BackendConnector());
        }

        private void InitializeDatabase()
        {
            Repository.Instance.InitializeDatabase(false);
        }

        private void InitializeLocalization()
        {
            // Generated resource lookups use the device culture reported by the platform
            // localizer.
            AppResources.Culture = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        private void InitializeLaunchDarkly()
        {
            Native.Instance.FeatureFlagsConnector = new FeatureFlagsConnector();
        }
    }
}
