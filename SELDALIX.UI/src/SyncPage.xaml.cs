/*
 * Runs the synchronization screen as a modal page whose state lives in a SyncPageViewModel built
 * with the auto-start flag and bound as the binding context. The constructor wires the sync, exit
 * and detail buttons, shows the pending-assets panel only when there are assets to send, and
 * subscribes to MessagingCenter messages from the detail and error pages that clear or refresh the
 * view model's lists. When the view model raises ShowOutdatedEndpoint as true, a constructed 410
 * BackendException goes to the shared backend exception handler. On appearing, the page shows the
 * backend environment outside PROD, refreshes the pending count and, once only, starts the sync
 * automatically. Leaving through exit or the OK image sends MC_UPDATE_SYNC before popping the
 * modal; cancel pops without sending it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using SELDALIX.UI.Renderer;
using SELDALIX.Core;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Core;
using System.Collections.ObjectModel;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model;
using System.Collections.Generic;
using System.ComponentModel;
using SELDALIX.UI.Helpers;
using SELDALIX.Core.Dependencies;

namespace SELDALIX.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SyncPage : GradientContentPage, ITapLock
    {
        private SyncPageViewModel vm;
        private static string TAG = "SyncPage";
        /// <summary>
        /// Consumed by OnAppearing, which resets it to false so that later appearances do not start
        /// another sync.
        /// </summary>
        private bool StartDownload;
        /// <summary>
        /// Storage that ITapLock requires; the AquireTapLock and ReleaseTapLock calls in the
        /// handlers rely on it.
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        public SyncPage(bool StartDownload = false)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            // The cast needs the GarsalixBluePrimary resource to exist as a Color in the
            // application resources.
            base.BackgroundColor = (Color)Application.Current.Resources["GarsalixBluePrimary"];
            vm = new SyncPageViewModel(StartDownload);
            this.StartDownload = StartDownload;
            BindingContext = vm;

            // Reacts only to ShowOutdatedEndpoint changing to true; changes of other properties,
            // or to false, are ignored.
            vm.PropertyChanged += async delegate (object sender, PropertyChangedEventArgs e)
            {
                if (
                    e.PropertyName == nameof(SyncPageViewModel.ShowOutdatedEndpoint)
                    && ((SyncPageViewModel)sender).ShowOutdatedEndpoint
                   )
                {
                    // No exception is thrown here. One is built with an empty message and status
                    // 410 so the outdated-endpoint case goes through the same handler as a real
                    // backend failure.
                    await Helpers.BackendExceptionHandler.HandleBackendExceptionAsync(
                        new SELDALIX.Core.BackendException("")
                        {
                            HTTPStatusCode = 410
                        },
                        this);
                }
            };

            this.Title = "Synchronization";
            btnSync.Clicked += BtnSync_Clicked;
            // Sync again and sync later reuse the handlers of sync and exit, so they behave
            // identically.
            btnSyncAgain.Clicked += BtnSync_Clicked;
            btnSyncLater.Clicked += BtnExit_Clicked;
            btnExit.Clicked += BtnExit_Clicked;
            btnErrorDetails.Clicked += BtnErrorDetails_Clicked;
            //Add tap gesture to "cancel" label
            TapGestureRecognizer tapGestureRecognizerCancel = new TapGestureRecognizer();

            // Unlike exit, cancelling does not send MC_UPDATE_SYNC before popping.
            tapGestureRecognizerCancel.Tapped += async (sender, e) =>
            {
                Log.Debug(TAG, "Touched cancel sync");
                if (this.AquireTapLock())
        {
                    Log.Debug(TAG, "Popping");
                    await Navigation.PopModalAsync(false);
                    this.ReleaseTapLock();
                }
            };
            // Add Gesture to label
            btnCancel.GestureRecognizers.Add(tapGestureRecognizerCancel);

            // Sets the initial visibility; OnAppearing repeats the same check so the panel follows
            // later changes.
            if (vm.AreThereAssetsToSend)
            {
                slDetails.IsVisible = true;
            }
            else
            {
                slDetails.IsVisible = false;
            }

            //Add tap gesture to "show details" label
            TapGestureRecognizer tapGestureRecognizerDetails = new TapGestureRecognizer();

            tapGestureRecognizerDetails.Tapped += async (sender, e) =>
            {
                Log.Debug(TAG, "Touched show details");
                if (this.AquireTapLock())
        {
                    // The details page receives both the asset list and the gateway list of the
                    // view model.
                    await Navigation.PushModalAsync(new SyncDetailsPage(vm.List,vm.GatewayList), false);
                    this.ReleaseTapLock();
                }
            };
            // Add Gesture to label
            lblAssetsToSyncDetails.GestureRecognizers.Add(tapGestureRecognizerDetails);


            //Add tap gesture to image sync OK
            TapGestureRecognizer tapGestureRecognizerSyncOk = new TapGestureRecognizer();

            tapGestureRecognizerSyncOk.Tapped += async (sender, e) =>
            {
                Log.Debug(TAG, "Touched image sync OK");
                if (this.AquireTapLock())
        {
                    // The update message goes out before the pop, while this page is still on the
                    // modal stack.
                    MessagingCenter.Send(this, StringKeys.MC_UPDATE_SYNC);
                    await Navigation.PopModalAsync(false);
                    this.ReleaseTapLock();
                }
            };
            // Add Gesture to image
            imgSyncOK.GestureRecognizers.Add(tapGestureRecognizerSyncOk);

            // Subscriptions are keyed by sender type and message. Clearing here means replacing
            // the collection with a new empty one, not emptying the existing one.
            MessagingCenter.Subscribe<ErrorDetailFloorPlanPage>(this, StringKeys.MC_NO_ITEMS_ON_ERROR_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_NO_ITEMS_ON_ERROR_LIST);
                vm.ErrorDetails = new ObservableCollection<SendAssetResult>();
            });

            MessagingCenter.Subscribe<SyncDetailsFloorPlanPage>(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                vm.List = new ObservableCollection<AssetToSend>();
            });

            // The same update request arrives from three sender types, so each sender type needs
            // its own subscription.
            MessagingCenter.Subscribe<SyncDetailsFloorPlanPage>(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                vm.UpdateAssetToSendList();

            });
            MessagingCenter.Subscribe<SyncDetailsPage>(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                vm.List = new ObservableCollection<AssetToSend>();
            });

            MessagingCenter.Subscribe<SyncDetailsPage>(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                vm.UpdateAssetToSendList();

            });

            // The error list page sends the sync details keys: its list is the error list.
            MessagingCenter.Subscribe<ErrorDetailsPage>(this, StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_NO_ITEMS_ON_SYNC_DETAILS_LIST);
                vm.ErrorDetails = new ObservableCollection<SendAssetResult>();
            });

            // An update from the error page refreshes the assets to send, not the error list.
            MessagingCenter.Subscribe<ErrorDetailsPage>(this, StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST, (args) => {
                Log.Debug(TAG, ".MessagingCenter :: Receive -> " + StringKeys.MC_UPDATE_ASSET_TO_SEND_LIST);
                vm.UpdateAssetToSendList();
            });
            Log.Debug(TAG, ".ctor End");
        }

        private async void BtnErrorDetails_Clicked(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {
                // The error page gets the error details together with the asset list.
                await Navigation.PushModalAsync(new ErrorDetailsPage(vm.ErrorDetails, vm.List), false);
                this.ReleaseTapLock();
            }
        }

        protected override async void OnAppearing()
        {
            Log.Debug(TAG, ".OnAppearing");
            base.OnAppearing();

            // Outside PROD, the environment enum's name is shown so a non-production backend is
            // visible on screen.
            if(Native.Instance.Settings.GetBackendEnvironment() == BackendEnvironment.PROD)
            {
                lblEnvironmentDebug.IsVisible = false;
            }
            else
            {
                lblEnvironmentDebug.IsVisible = true;
                lblEnvironmentDebug.Text = Native.Instance.Settings.GetBackendEnvironment().ToString();
            }
            
            if (vm.AreThereAssetsToSend)
            {
                slDetails.IsVisible = true;
            }
            else
            {
                slDetails.IsVisible = false;
            }
            // Recomputed on every appearance, so returning from a detail page shows the current
            // count.
            lblAssetsToSyncNumber.Text = vm.NumberOfAssetsToSend.ToString();

            if (this.StartDownload)
            {
                Log.Debug(TAG, ".OnAppearing AutoStarting Download");
                // Cleared before the await, so an appearance that happens while the sync is still
                // running does not start a second one.
                this.StartDownload = false;
                SELDALIX.Core.Configuration.InitialSyncAttempted = "yes";
                await vm.Synchronize();
            }
        }

        private async void BtnExit_Clicked(object sender, EventArgs e)
        {
            Log.Debug(TAG, "Popping");
            Log.Debug(TAG, ".MessagingCenter :: Send -> " + StringKeys.MC_UPDATE_SYNC);
            MessagingCenter.Send(this, StringKeys.MC_UPDATE_SYNC);
            await Navigation.PopModalAsync(false);
        }

        private async void BtnSync_Clicked(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {
                try
                {
                    // Without network, no sync is attempted and only the offline alert is shown.
                    if (App.IsNetworkReachable)
                    {
                        await vm.Synchronize();
                        // The overview popup is pushed on the application's main page, on the main
                        // thread, and only when at least one area was synced. This page's
                        // Navigation is handed to it.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (vm.SyncedAreas != null && vm.SyncedAreas.Count > 0)
                                await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(
                                    new OverviewSyncPopup(Navigation, vm.SyncedAreas)
                                    );
                        });
                    }
                    else
                    {
                        await DisplayAlert("Error", SELDALIX.UI.Resx.AppResources.INTERNET_OFFLINE, "Ok");
                    }
                    Log.Debug(TAG, "sync completed.");
                }
                catch (BackendException ex)
                {
                    await DisplayAlert("DEBUG", "Sync BackendException" + Environment.NewLine + "Error: " + ex.Message, "OK");
                }
                // Placed after the try/catch so the lock is released both after a completed sync
                // and after a caught BackendException.
                this.ReleaseTapLock();
            }
        }
    }
}
