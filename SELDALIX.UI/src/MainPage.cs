/*
 * Builds the home menu page: each button pushes a different workflow page, the sync button's icon
 * tracks whether data is waiting to be sent, and each appearance runs session checks. Every click
 * handler takes the page's tap lock before navigating and releases it after the awaited push, so a
 * second tap during navigation is ignored. OnAppearing first validates the stored authentication
 * token with the backend, then either forces an automatic first sync or offers the privacy popup,
 * refreshes the icons and finally requests the current location. Logging out and failed
 * authentication both reset settings and swap this page for the login page.
 */
using System;

using Xamarin.Forms;

using SELDALIX.Core;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model.Comm;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Pages;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Renderer;
using System.Diagnostics;
using SELDALIX.UI;
using SELDALIX.UI.Resx;
using Xamarin.Essentials;
using SELDALIX.Core.Dependencies;
using System.Runtime.CompilerServices;
using SELDALIX.UI.Core;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Newtonsoft.Json;
using FreshMvvm;

namespace SELDALIX.UI
{
    public partial class MainPage : GradientContentPage, ITapLock
    {
        static readonly string TAG = "MainPage";

        /// <summary>
        /// Last result of a successful token verification; it keeps its value across appearances
        /// and stays null until a verification succeeds.
        /// </summary>
        AuthenticateResult auth;
        public string OwnTitle { get; set; }

        MainPageViewModel vm;

        /// <summary>
        /// Lock state used by AquireTapLock and ReleaseTapLock; a handler only runs its body when
        /// the acquire call returns true.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }   // *** Tap LOCK

        public MainPage()
        {
            Log.Debug(TAG, ".ctor");

            InitializeComponent();
            // Must run after InitializeComponent, because it writes to the buttons the XAML
            // creates.
            FixFontSize();
            BindingContext = this;

            vm = new MainPageViewModel();
            // This replaces the previous assignment, so bindings in the page resolve against the
            // view model.
            BindingContext = vm;

            // Stores this page's navigation stack in a static member on App.
            App.navigation = Navigation;

            // Sets the initial sync icon before the page first appears.
            RefreshSyncButton();

            btnAddAssets.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    // isToMonitoredLocationsPage false starts the add flow at area selection. The
                    // survey button uses the same flow with isOnSiteSurvey set.
                    await SkipPageHelper.AreaNavigateTo(Navigation, null, isToMonitoredLocationsPage: false);
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnMonitors.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    await SkipPageHelper.AreaNavigateTo(Navigation,null,isToMonitoredLocationsPage: true);
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnSurvey.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    await SkipPageHelper.AreaNavigateTo(Navigation, null, isToMonitoredLocationsPage: false, isOnSiteSurvey: true);
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnRemoveAssets.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    // Release only happens after the push completes, so the lock covers the whole
                    // navigation.
                    await Navigation.PushAsync(new RemoveAssetPage());

                    this.ReleaseTapLock();  // *** Tap UNLOCK 
                }
            };

            btnReplaceAssets.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    await Navigation.PushAsync(new ReplaceAssetPage());
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            // Retrieving an FSN gateway is the remove page in its FSN mode.
            btnRetrieveFSN.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    await Navigation.PushAsync(new RemoveAssetPage(isFSN: true));
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            // Reusing an FSN gateway scans its id; the page reads no device details in this mode.
            btnRedeployFSN.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    await Navigation.PushAsync(new GatewayScanSensorIdPage(null, isFSNRedeploy: true));
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnSync.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {   
                    await Navigation.PushModalAsync(new SyncPage()); 
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnUpdateLocation.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {   
                    await Navigation.PushAsync(new UpdateLocationPage()); 
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnMessages.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    // The message list page is chosen only when the view model has the flag key
                    // and the feature flag client evaluates it to true, with false passed as the
                    // fallback; every other case opens MessagesPage.
                    if (vm.FFlags != null && vm.FFlags.ContainsKey("RMS-4077"))
                    {
                        if (Native.Instance.FeatureFlagsConnector.ldClient.BoolVariation("RMS-4077", false))
                        {
                            // The list page receives a newly constructed Asset rather than one
                            // selected by the user.
                            await Navigation.PushAsync(new MessagesListPage2(new SELDALIX.Core.Model.Asset()));
                        }
                        else
                        {
                            await Navigation.PushAsync(new MessagesPage());
                        }
                    }
                    else
                    {
                        await Navigation.PushAsync(new MessagesPage());
                    }
                    this.ReleaseTapLock();  // *** Tap UNLOCK
                }
            };

            btnAlerts.Clicked += async (object sender, EventArgs e) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    Log.Debug(TAG, "btnAlerts Clicked");
                    await Navigation.PushAsync(new CurrentAlertsPage());
                    this.ReleaseTapLock();  // *** Tap UNLOCK


                }
            };

            btnUpdateIRT.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    Log.Debug(TAG, "btnUpdateIRT Clicked");
                    await Navigation.PushAsync(new UpdateIRTPage());
                    this.ReleaseTapLock();  // *** Tap UNLOCK


                }
            };

            btnOut.Clicked += async (object sender, EventArgs args) =>
            {
                if (this.AquireTapLock())  // *** Tap LOCK
                {
                    Log.Debug(TAG, "btnLogOut Clicked");

                    // The alert runs on the application's main page; choosing Cancel only releases
                    // the lock.
                    if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Confirm logout", "Are you sure you would like to log out? You will lose all unsynced data on device.", "Yes, log out", "Cancel"))
                    {
                        Log.Debug(TAG, "btnLogOut User decided to logout");
                        // Settings are reset before the login page is pushed.
                        Configuration.ResetSettingsToDefaults();

                        // Pushing the login page without animation and then removing this page
                        // leaves no way to navigate back to the menu.
                        await Navigation.PushAsync(new LoginPage(), false);
                        Navigation.RemovePage(this);
                    }

                    this.ReleaseTapLock();  // *** Tap UNLOCK 
                }
            };

            // SyncPage sends this message so the sync icon can change when the pending state
            // changes; this page is the subscriber key.
            MessagingCenter.Subscribe<SyncPage>(this, StringKeys.MC_UPDATE_SYNC, (args) =>
            {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_UPDATE_SYNC);
                RefreshSyncButton();
            });

        }

        /// <summary>
        /// For each button it stores the platform-specific icon name in the view model and also
        /// assigns it directly to the button's Source. It is called only on Android, from
        /// OnAppearing.
        /// </summary>
        public void RefreshButtons()
        {
            vm.AddIcon = OSHelper.AssetNameOnPlatform("add");
            btnAddAssets.Source = vm.AddIcon;

            vm.RemoveIcon = OSHelper.AssetNameOnPlatform("remove");
            btnRemoveAssets.Source = vm.RemoveIcon;

            vm.MonitorsIcon = OSHelper.AssetNameOnPlatform("monitors");
            btnMonitors.Source = vm.MonitorsIcon;

            vm.GpsIcon = OSHelper.AssetNameOnPlatform("maps");
            btnUpdateLocation.Source = vm.GpsIcon;

            vm.MessagesIcon = OSHelper.AssetNameOnPlatform("messages");
            btnMessages.Source = vm.MessagesIcon;

            vm.AlertsIcon = OSHelper.AssetNameOnPlatform("alert");
            btnAlerts.Source = vm.AlertsIcon;

            vm.LogoutIcon = OSHelper.AssetNameOnPlatform("logout");
            btnOut.Source = vm.LogoutIcon;

            vm.SurveysIcon = OSHelper.AssetNameOnPlatform("survey");
            btnSurvey.Source = vm.SurveysIcon;

            vm.UpdateIRTIcon = OSHelper.AssetNameOnPlatform("barcode_asset");
            btnUpdateIRT.Source = vm.UpdateIRTIcon;
        }

        /// <summary>
        /// Chooses the "sync_2do" icon while the view model reports assets waiting to be sent, and
        /// the plain "sync" icon otherwise.
        /// </summary>
        public void RefreshSyncButton()
        {
            if (vm.AreThereAssetsToSend)
            {
                vm.SyncIcon = OSHelper.AssetNameOnPlatform("sync_2do");
            }
            else
            {
                vm.SyncIcon = OSHelper.AssetNameOnPlatform("sync");
            }
            btnSync.Source = vm.SyncIcon;
        }

        /// <summary>
        /// async void override: the framework does not await it, so the navigation steps below run
        /// after the appearance has already been reported.
        /// </summary>
        protected override async void OnAppearing()
        {
            Log.Debug(TAG, ".OnAppearing");

            base.OnAppearing();

            // Shows the release version on every appearance, before any authentication check.
            vm.ShowReleaseVersion();

            // Without a token the page replaces itself with the login page. Execution then still
            // continues to the sync and privacy steps below.
            if (Configuration.AuthenticationToken == null)
            {
                // Authentication fails, go to login page
                Log.Debug(TAG, ".OnAppearing No auth token, showing Login Page. This is an anomaly.");
                await Navigation.PushAsync(new LoginPage(), false);
                Navigation.RemovePage(this);
            }
            else
            {
                // try to verify current auth token
                var ic = FreshIOC.Container.Resolve<IBackendConnector>();
                try
                {
                    var verifyTokenRequest = new VerifyTokenRequest
                    {
                        AuthenticationToken = Configuration.AuthenticationToken
                    };

                    var result = await ic.VerifyToken(verifyTokenRequest);

                    // all is good
                    auth = result;
                    // Stores the verification metadata as a JSON string in configuration.
                    Configuration.Auth_Metadata = JsonConvert.SerializeObject(auth.MetaDataLD);
                }
                catch (BackendException ex)
                {
                    // A connection error is swallowed and the page carries on with auth unchanged,
                    // which is null until a verification succeeds, so the privacy check below is
                    // then skipped.
                    if (!ex.IsConnectionError)
                    {
                        // Authentication fails, go to login page
                        var canGoForward = await BackendExceptionHandler.HandleBackendExceptionAsync(ex, this);

                        // When the shared handler reports that it handled the exception, this
                        // method stops without resetting settings or leaving the page.
                        if (canGoForward)
                        {
                            return;
                        }

                        await this.DisplayAlert(
                            AppResources.LOGINPAGE_MSG_TITLE,
                            AppResources.LOGINPAGE_MSG_TXT,
                            AppResources.OK);

                        Configuration.ResetSettingsToDefaults();

                        await Navigation.PushAsync(new LoginPage(), false);

                        try
                        {
                            // Removal can throw ObjectDisposedException, so it is caught and only
                            // logged.
                            Navigation.RemovePage(this);

                            Log.Debug(TAG, "BackendException :: " + ex.Message);
                        }
                        catch (ObjectDisposedException odex)
                        {
                            Log.Debug(TAG, "ObjectDisposedException :: " + odex.Message);
                        }

                        return;
                    }
                }
            }

            // A null InitialSyncAttempted means no first sync was tried yet. SyncPage is then
            // shown modally in automatic download mode, and the privacy popup is not offered on
            // this appearance.
            if (Configuration.InitialSyncAttempted == null)
            {
                Log.Debug(TAG, ".OnAppearing No InitialSyncAttempted, showing Sync Page in auto download mode");
                await Navigation.PushModalAsync(new SyncPage(true), false);   // Autodownload flag is set to true 
            }
            else
            {
                Log.Debug(TAG, ".OnAppearing InitialSync done already.");

                if (auth != null)
                {
                    // The popup is shown only when a verified auth exists and it reports that the
                    // privacy policy is not accepted.
                    if (!auth.IsPrivacyPolicyAccepted)
                    {
                        var privacy = new PrivacyPolicyPopup(vm.PrivacyPolicyPage);
                        // Measures the popup at the parent's size and uses the requested height
                        // for both its Y position and its height.
                        Func<RelativeLayout, double> getLoadH = parent => privacy.Measure(parent.Width, parent.Height).Request.Height;

                        privacy.Close += (s, ea) =>
                        {
                            popPrivacy.DismissPopup();
                        };

                        // X = W/2 - (W-20)/2, which is always 10, and the width is W-20, so there
                        // is a 10-unit margin on each side. For example, W=400 gives X=10 and
                        // width 380. With H=800 and a measured height of 300, Y = 400 - 150 = 250,
                        // which centers the popup vertically.
                        popPrivacy.ShowPopup(
                            privacy,
                            Constraint.RelativeToParent(parent => (parent.Width / 2) - ((parent.Width - 20) / 2)),
                            Constraint.RelativeToParent((parent) => {
                                return parent.Height / 2 - getLoadH(parent) / 2;
                            }),
                            Constraint.RelativeToParent(parent => { return parent.Width - 20; }),
                            Constraint.RelativeToParent(parent => { return getLoadH(parent); })
                        );
                    }
                }
            }

            // RuntimePlatform is upper-cased before the comparison, so only Android re-reads the
            // icons of all buttons; other platforms refresh only the sync icon.
            if(Device.RuntimePlatform.ToUpper() == "ANDROID")
            {
                RefreshButtons();
            }
            RefreshSyncButton();

            // Awaited last, so location lookup starts only after the authentication and navigation
            // steps.
            await App.GetCurrentLocation();
        }

        private void FixFontSize()
        {
            //Sets 12 font size because long labels with similar icons on low resolution screens
            if (Native.Instance.DeviceInfo.ScreenResolution == ScreenResolution.LowRes && Device.Idiom == TargetIdiom.Phone)
            {
                int labelFontSize = 12;
                btnAddAssets.FontSize = labelFontSize;
                btnRemoveAssets.FontSize = labelFontSize;
                btnSync.FontSize = labelFontSize;
                btnMonitors.FontSize = labelFontSize;
                btnOut.FontSize = labelFontSize;
            }
        }
    }
}
