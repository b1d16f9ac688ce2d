/*
 * Shows the monitored locations of one device's area, either on a map or on a floor plan, plus a
 * list view, and lets the user switch the drawing between current data and a heatmap built for a
 * chosen variant, date range and event type. The constructor picks a map or floor-plan control
 * from vm.IsMapArea and wires the buttons, pickers and dropdowns. OnAppearing then calls
 * GetMonitors to sync the view model and feed the control, and subscribes the quick-menu pan
 * gesture, which OnDisappearing unsubscribes. Heatmap requests all run through BtnHeatmap_Clicked,
 * while BtnCurrent_Clicked returns to current data and clears every heatmap input.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SELDALIX.UI.Resx;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using Plugin.XSnack;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitoredLocationsPagev2 : ContentPage, ITapLock
    {
        private static readonly string TAG = typeof(MonitoredLocationsPagev2).FullName;
        /// <summary>
        /// Static, so this one collection is shared by every instance of the page; OnDisappearing
        /// clears it, which disposes the pan subscriptions added in InitializeObservables.
        /// </summary>
        private static readonly CompositeDisposable EventSubscriptions = new CompositeDisposable();
        /// <summary>
        /// Created once per page and attached to QuickMenuInnerLayout only on the first appearance,
        /// while its PanUpdated subscription is made again on each appearance.
        /// </summary>
        private readonly PanGestureRecognizer _panGesture = new PanGestureRecognizer();
        private MonitoredLocationsPageViewModel vm;
        private FloorPlanWithDetails floor;
        private MapViewWithDetails map;
        private double _transY = 0;
        private Issue issue;

        private CancellationTokenSource _throttleCts = new CancellationTokenSource();

        public MonitoredLocationsPagev2(DeviceInstallationDetails deviceDetails, Issue _issue = null, GatewayInArea gateway = null)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            vm = new MonitoredLocationsPageViewModel(deviceDetails);
            BindingContext = vm;

            // The syncing indicator is switched on before any data is loaded; the first load
            // happens later, in OnAppearing.
            vm.ShowSyncing = true;

            issue = _issue;
            Title = AppResources.MONITORED_LOCATION_TITLE;
            // The first segment is labelled for a map or a floor plan, depending on the area type,
            // and the reset button text follows the same choice.
            sgmStatus.Children[0].Text = vm.IsMapArea ? AppResources.MAP_VIEW : AppResources.FLOORPLAN;
            btnReset.Text = vm.IsMapArea ? AppResources.RESET_MAP_VIEW : AppResources.RESET_FLOORPLAN;

            // The "since last service" row is shown unless vm.FF_RMS_3065 equals "off".
            slSinceLast.IsVisible = vm.FF_RMS_3065 != "off";

            // Exactly one of map and floor is created; every later use checks vm.IsMapArea first,
            // so the other field stays null for the life of the page.
            if (vm.IsMapArea) //for map
            {
                map = new MapViewWithDetails(vm.DeviceDetails.AreaId);
                // Both controls raise MonitorSelected into the same handler, which opens a details
                // popup for the tapped location or gateway.
                map.MonitorSelected += FloorPlan_MonitorSelected;
                cvSyncResult.Content = map;
            }
            else
            {
                floor = new FloorPlanWithDetails(vm.DeviceDetails.AreaId);
                floor.AutomationId = "floorplanWithDetailsForUITesting";
                floor.MonitorSelected += FloorPlan_MonitorSelected;
                cvSyncResult.Content = floor;
            }

            btnReset.Clicked += (sender, e) =>
            {
                CollapseAllMenus();

                if (vm.IsMapArea)
                {
                    map.Reset();
                }

                if (!vm.IsMapArea)
                {
                    // Unlike map.Reset, the floor plan reset takes the gateway list, so it can
                    // redraw the gateways.
                    floor.Reset(vm.Gateways);
                }
            };

            btnHeatmap.Clicked += BtnHeatmap_Clicked;
            btnCurrent.Clicked += BtnCurrent_Clicked;

            // Segment 0 shows the floor plan or map panel and segment 1 shows the list; any other
            // value leaves visibility unchanged.
            sgmStatus.ValueChanged += (sender, e) =>
            {
                if (sgmStatus.SelectedSegment == 0)
                {
                    slFloorplan.IsVisible = true;
                    slLocations.IsVisible = false;
                }

                if (sgmStatus.SelectedSegment == 1)
                {
                    slFloorplan.IsVisible = false;
                    slLocations.IsVisible = true;
                }
            };
            ddwVariants.SelectedIndexChanged += (s, ea) =>
            {
                // A heatmap needs a selected variant and a start date that has been picked;
                // "picked" means startDate.Text is neither empty nor the FROM placeholder.
                if (ddwVariants.SelectedItem != null && !string.IsNullOrEmpty(startDate.Text) && startDate.Text != AppResources.FROM)
                {
                    vm.HeatmapMode = true;
                }
                else if (ddwVariants.SelectedItem == null)
                {
                    vm.HeatmapMode = false;
                }
                // Called on every variant change, including clearing it; BtnHeatmap_Clicked itself
                // does nothing unless the same heatmap preconditions hold.
                BtnHeatmap_Clicked(ddwVariants, null);
            };
            ddwEvents.SelectedIndexChanged += async (s, ea) =>
            {
                if (Device.RuntimePlatform == "iOS") ddwEvents.Unfocus();

                // The heatmap is reloaded only when the chosen event differs from the event type
                // already loaded, so picking the same event again causes no request.
                if (vm.SelectedEvent != null && vm.MonitoredLocationsHeatMap.currentEventType != vm.SelectedEvent.value
                    && ddwVariants.SelectedItem != null && !string.IsNullOrEmpty(startDate.Text) && startDate.Text != AppResources.FROM)
                {
                    CollapseAllMenus();

                    DateTime? start_date = startPicker.Date;
                    // An end date counts only if one has been picked; while endDate shows the TO
                    // placeholder, null is passed and the view model decides the open range.
                    DateTime? end_date = string.IsNullOrEmpty(endDate.Text) || (endDate.Text == AppResources.TO) ? null : (DateTime?)endPicker.Date;

                    await vm.SynchronizeHeatMap(start_date, end_date, (ddwVariants.SelectedItem as DeviceAssetType).ID, sinceLastServiceDate.IsToggled);

                    if (!vm.IsMapArea)
                    {
                        floor.HeatMapMode = true;
                        floor.ShowHeatMap(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation);
                    }

                    if (vm.IsMapArea)
                    {
                        map.HeatMapMode = true;
                        await map.ShowHeatMap(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation);
                    }
                }
            };

            // If the page is opened for a gateway, its details popup is shown straight away,
            // before the page appears.
            if (gateway != null)
            {
                FloorPlan_MonitorSelected(this, new MonitorSelectedEventArgs { gatewayinarea = gateway });
            }

            sinceLastServiceDate.Toggled += (s, ea) =>
            {
                BtnHeatmap_Clicked(sinceLastServiceDate, null);
            };
        }

        /// <summary>
        /// Leaves heatmap mode and restores the default filter state. It is also used by
        /// OnStatusTapped to clear heatmap inputs before a status reload.
        /// </summary>
        private void BtnCurrent_Clicked(object sender, EventArgs e)
        {
            CollapseAllMenus();


            if (vm.IsMapArea)
            {
                map.HeatMapMode = false;
                // HeatMapMode was set false on the line above, so this ternary always passes
                // vm.MonitoredLocations.
                map.Current(map.HeatMapMode ? vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation : vm.MonitoredLocations, vm.Gateways);
            }

            if (!vm.IsMapArea)
            {
                floor.HeatMapMode = false;
                floor.Reset(vm.Gateways);
            }

            // Both pickers get a wide 1900 minimum and a maximum of now, undoing the cross-limits
            // that OnStartSelected and OnEndSelected set between them.
            startPicker.MinimumDate = new DateTime(1900, 1, 1);
            endPicker.MinimumDate = new DateTime(1900, 1, 1);
            startPicker.MaximumDate = DateTime.Now;
            endPicker.MaximumDate = DateTime.Now;

            startPicker.Date = DateTime.Now;
            endPicker.Date = DateTime.Now;
            // Putting the FROM and TO placeholders back makes the heatmap preconditions false, so
            // later variant or toggle changes do not start a heatmap until a start date is picked
            // again.
            startDate.Text = AppResources.FROM;
            endDate.Text = AppResources.TO;

            ddwEvents.IsVisible = false;
            vm.SelectedVariant = null;
            vm.SelectedEvent = null;
        }

        /// <summary>
        /// Runs only when a variant is selected and a start date has been picked. It shows the
        /// event dropdown, clears the chosen event, syncs the heatmap data and draws it on the
        /// current control.
        /// </summary>
        private async void BtnHeatmap_Clicked(object sender, EventArgs e)
        {
            if (ddwVariants.SelectedItem != null && !string.IsNullOrEmpty(startDate.Text) && startDate.Text != AppResources.FROM)
            {
                ddwEvents.IsVisible = true;

                CollapseAllMenus();
                vm.SelectedEvent = null;

                DateTime? start_date = startPicker.Date;

                if (string.IsNullOrEmpty(endDate.Text) || endDate.Text == AppResources.TO)
                {
                    // With no end date picked, the end defaults to today; OnEndSelected writes the
                    // date text and limits the start picker, so end_date below is non-null.
                    endPicker.Date = DateTime.Now;
                    OnEndSelected(btnHeatmap, null);
                }

                try
                {
                    DateTime? end_date = string.IsNullOrEmpty(endDate.Text) || (endDate.Text == AppResources.TO) ? null : (DateTime?)endPicker.Date;
                    // Any exception from this sync is caught and ignored, so the code below runs
                    // with whatever heatmap data the view model holds, and the null checks that
                    // follow guard the drawing.
                    await vm.SynchronizeHeatMap(start_date, end_date, (ddwVariants.SelectedItem as DeviceAssetType).ID, sinceLastServiceDate.IsToggled);
                }
                catch (Exception)
                {
                }

                // With more than one event type in the result, a snack message points the user to
                // the event options.
                if (vm.EventsHeatmap.Count > 1)
                {
                    CrossXSnack.Current.ShowMessage(AppResources.EVENT_TYPES_OPTIONS);
                }

                if (!vm.IsMapArea && vm.MonitoredLocationsHeatMap != null)
                {
                    floor.HeatMapMode = true;
                    floor.ShowHeatMap(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation);
                }

                if (vm.IsMapArea && vm.MonitoredLocationsHeatMap != null)
                {
                    map.HeatMapMode = true;
                    await map.ShowHeatMap(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation);
                }
            }
        }

        /// <summary>
        /// Concurrency Lock Property
        /// </summary>
        TapLock ITapLock.TapLockVar { get; set; }

        /// <summary>
        /// Runs on every appearance. It defaults the status filter to "active", loads data through
        /// GetMonitors, rebinds the list, subscribes the pan gesture and collapses the quick menu.
        /// </summary>
        protected override async void OnAppearing()
        {

            base.OnAppearing();

                if (string.IsNullOrEmpty(vm.Status))
                    vm.Status = "active";

                await GetMonitors();

                Device.BeginInvokeOnMainThread(() =>
                {
                    // ItemsSource is set to null first so the list rebinds even when
                    // vm.MonitoredLocations is the same collection as before.
                    listView.ItemsSource = null;
                    listView.ItemsSource = vm.MonitoredLocations;
                });

                InitializeObservables();

                CollapseAllMenus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clear disposes every subscription in the collection, so the pan handler stops until
            // InitializeObservables runs on the next appearance.
            EventSubscriptions.Clear();
        }

        /// <summary>
        /// Syncs the view model, updates the total label and passes either heatmap or current
        /// locations to whichever control is in use. Current data also carries the gateways and the
        /// issue passed to the constructor.
        /// </summary>
        private async System.Threading.Tasks.Task GetMonitors()
        {
            try
            {
                await vm.Synchronize();

                lblTotal.Text = $"{AppResources.TOTAL_MONITORED_LOCATIONS}: {vm.TotalMonitoredLocations}";

                if (vm.IsMapArea)
                {
                    var area = await vm.GetAreaAssets();

                    if (map.HeatMapMode)
                    {
                        // In heatmap mode the map receives the heatmap locations and no gateways
                        // or issue; for map areas the area assets are fetched on every call.
                        map.OnAppearing(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation, area, null, null);
                    }
                    else
                    {
                        map.OnAppearing(vm.MonitoredLocations, area, vm.Gateways, issue);
                    }
                }

                if (!vm.IsMapArea)
                {
                    if (floor.HeatMapMode)
                    {
                        floor.OnAppearing(vm.MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation, null, null);
                    }
                    else
                    {
                        floor.OnAppearing(vm.MonitoredLocations, vm.Gateways, issue);
                    }
                }

                // The query is run twice, once by Count and again by the foreach.
                var mismatched = vm.MonitoredLocations.Where(x => x.HasSensorModeMismatch);

                if (mismatched.Count() > 0)
                {
                    var warningText = "WARNING for following Monitored Locations: ";

                    foreach (var ml in mismatched)
                    {
                        warningText = warningText + ml.Name + ", ";
                    }

                    // Drops the trailing ", ": for locations A and B the text "...: A, B, "
                    // becomes "...: A, B".
                    warningText = warningText.Substring(0, warningText.Length - 2);

                    CrossXSnack.Current.ShowMessage(warningText, 5);
                }
            }
            catch (BackendException ex)
            {
                // When the shared handler reports it has dealt with the exception, nothing else is
                // shown; otherwise the message goes to the error label.
                if (await BackendExceptionHandler.HandleBackendExceptionAsync(ex, this))
                {
                    return;
                }
                else
                {
                    lblErrorMessage.Text = ex.Message;

                    // Long messages are cut to their first 200 characters.
                    if (lblErrorMessage.Text.Length > 200)
                        lblErrorMessage.Text = lblErrorMessage.Text.Substring(0, 200);
                }
            }
        }
        public async void OnRemove(object sender, EventArgs e)
        {
            // The location to remove comes from the button's CommandParameter, set by the list row
            // template.
            var ml = (sender as Button).CommandParameter as MonitoredLocation;

            // The "@" in the confirmation text is replaced with the location name.
            if (await DisplayAlert("Alert", AppResources.SURE_TO_REMOVE_MONITOR.Replace("@", ml.Name), "Confirm", "Cancel"))
            {
                // Success is judged by the returned string alone, case-insensitively, so "ok" and
                // "OK" both count.
                if ((await vm.RemoveMonitor(vm.GetArea.CustomerId, vm.GetArea.Id, ml.DeviceId)).ToUpper() == "OK")
                {
                    vm.ReorderAfterRemove(ml);

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        listView.ItemsSource = null;
                        listView.ItemsSource = vm.MonitoredLocations;
                    });

                    await DisplayAlert("Alert", AppResources.SUCCESS_DELETING_MONITOR, "Ok");
                }
                else
                {
                    await DisplayAlert("Alert", AppResources.ERROR_DELETING_MONITOR, "Ok");
                }
            }
        }

        /// <summary>
        /// The chosen label is lower-cased and stored as vm.Status, so "Active" becomes "active",
        /// matching the default set in OnAppearing. Cancel or dismissing the sheet leaves
        /// everything unchanged.
        /// </summary>
        async void OnStatusTapped(object sender, EventArgs e)
        {
            string result = await this.DisplayActionSheet("Status", AppResources.BTN_CANCEL, null, AppResources.MONITORS_STATUS_ACTIVE, AppResources.MONITORS_STATUS_INACTIVE, AppResources.MONITORS_STATUS_ALL);

            if (string.IsNullOrEmpty(result) || result == AppResources.BTN_CANCEL)
                return;

            vm.Status = result.ToLower();
            // Heatmap mode and its inputs are cleared before reloading, so the controls get
            // current data for the new status.
            BtnCurrent_Clicked(this, null);

            await GetMonitors();

            Device.BeginInvokeOnMainThread(() =>
            {
                listView.ItemsSource = null;
                listView.ItemsSource = vm.MonitoredLocations;
            });
        }

        void OnStartTapped(object sender, EventArgs e)
        {
            startPicker.Focus();
        }

        void OnEndTapped(object sender, EventArgs e)
        {
            endPicker.Focus();
        }

        /// <summary>
        /// Writes the picked date as text in MM-dd-yyyy form, for example 03-07-2024. Its event
        /// args are not read, since the unfocus handlers call it with null.
        /// </summary>
        void OnStartSelected(object sender, DateChangedEventArgs e)
        {
            startDate.Text = startPicker.Date.ToString("MM-dd-yyyy");

            if (ddwVariants.SelectedItem != null && !string.IsNullOrEmpty(startDate.Text) && startDate.Text != AppResources.FROM)
            {
                vm.HeatmapMode = true;
            }
            else if (ddwVariants.SelectedItem == null)
            {
                vm.HeatmapMode = false;
            }
            // The end picker cannot go before the start date; OnEndSelected sets the matching
            // limit the other way.
            endPicker.MinimumDate = startPicker.Date;

            // The heatmap is rebuilt only if the active control is already showing one; otherwise
            // a new date waits for the variant or heatmap button.
            if ((!vm.IsMapArea && floor.HeatMapMode) || (vm.IsMapArea && map.HeatMapMode))
            {
                BtnHeatmap_Clicked(startPicker, null);
            }
        }

        void OnEndSelected(object sender, DateChangedEventArgs e)
        {
            endDate.Text = endPicker.Date.ToString("MM-dd-yyyy");

            startPicker.MaximumDate = endPicker.Date;

            if ((!vm.IsMapArea && floor.HeatMapMode) || (vm.IsMapArea && map.HeatMapMode))
            {
                // The start picker is passed as sender; BtnHeatmap_Clicked does not read its
                // sender.
                BtnHeatmap_Clicked(startPicker, null);
            }
        }

        /// <summary>
        /// Shows a centered popup with details for the tapped monitored location or gateway. The
        /// tap lock stops a second popup from opening while this one is being set up.
        /// </summary>
        private void FloorPlan_MonitorSelected(object sender, MonitorSelectedEventArgs e)
        {
            Log.Debug(TAG, ".FloorPlan_MonitorSelected");

            if (this.AquireTapLock())
            {
                MonitorDetailsPopup detailspopup = null;

                if (e.location != null)
                {
                    var location = e.location;
                    // For a location, the popup is told whether the active control is in heatmap
                    // mode.
                    detailspopup = new MonitorDetailsPopup(location, null, vm.IsMapArea ? map.HeatMapMode : floor.HeatMapMode);
                }

                if (e.gatewayinarea != null)
                {
                    // When both a location and a gateway are set, the gateway popup replaces the
                    // location popup.
                    detailspopup = new MonitorDetailsPopup(null, e.gatewayinarea);
                }

                detailspopup.ShowMessages += async (s, ea) =>
                {
                    // A non-null ShowMessages argument opens the full details page for its
                    // location; the popup is dismissed either way.
                    if (ea != null)
                        await Navigation.PushAsync(new MonitoredLocationDetailsPage(vm.DeviceDetails.AreaId, ea.location));

                    popMonitor.DismissPopup();
                };

                // The popup is measured at the width it will be given, so its height fits the
                // content. For example, a 400 wide parent gives a width of 380.
                Func<RelativeLayout, double> getLoadH = (parent) => detailspopup.Measure(parent.Width - 20, parent.Height).Request.Height;

                // X is always 10, because parent.Width / 2 - (parent.Width - 20) / 2 = 10. Y
                // centers the popup vertically: with a parent 800 high and a popup 300 high, y =
                // 400 - 150 = 250.
                popMonitor.ShowPopup(detailspopup,
                                      Constraint.RelativeToParent((parent) =>
                                          parent.Width / 2 - (parent.Width - 20) / 2),
                                      Constraint.RelativeToParent((parent) =>
                                          parent.Height / 2 - getLoadH(parent) / 2),
                                      Constraint.RelativeToParent((parent) => parent.Width - 20),
                                      Constraint.RelativeToParent((parent) => getLoadH(parent)),
                                      disableBack: true);

                this.ReleaseTapLock();
            }
        }

        public async void OnListviewTapped(object sender, EventArgs e)
        {
            // Taps without a location parameter are ignored, and the selection is cleared so the
            // row does not stay highlighted.
            if ((e as TappedEventArgs).Parameter != null)
            {
                listView.SelectedItem = null;

                if (this.AquireTapLock())
                {
                    var location = (SELDALIX.Core.Model.Monitor.MonitoredLocation)(e as TappedEventArgs).Parameter;

                    await Navigation.PushAsync(new MonitoredLocationDetailsPage(vm.DeviceDetails.AreaId, location));

                    // The tap lock is released only after the details page push is awaited, so
                    // repeated taps cannot push it twice.
                    this.ReleaseTapLock();
                }
            }
        }

        private async void ListView_ItemTappedFloorPlanChangeMode(object sender, ItemTappedEventArgs e)
        {
            Log.Debug(TAG, ".ListView_ItemTapped");

            if (e.Item == null)
                return;

            if (this.AquireTapLock())
            {
                // The tapped location is written into the shared DeviceDetails before the
                // floor-plan page is built from it.
                vm.DeviceDetails.MonitoredLocation = (MonitoredLocation)e.Item;

                await Navigation.PushAsync(new FloorPlanPage(vm.DeviceDetails));
                // After the push, Methods.RemovePage is called with the MonitoredLocationsPage
                // type against the main page's navigation stack.
                Methods.RemovePage(typeof(MonitoredLocationsPage), Application.Current.MainPage.Navigation);

                this.ReleaseTapLock();
            }
        }

        private void OnStartUnfocused(object sender, FocusEventArgs e)
        {
            // The selection is applied only when the picker closed through its Done button; the
            // flag is reset so the next unfocus without Done is ignored.
            if ((e.VisualElement as DatePickerDone).DoneButton)
            {
                startPicker.DoneButton = false;
                OnStartSelected(this, null);
            }
        }

        private void OnEndUnfocused(object sender, FocusEventArgs e)
        {
            if ((e.VisualElement as DatePickerDone).DoneButton)
            {
                endPicker.DoneButton = false;
                OnEndSelected(this, null);
            }
        }

        private void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // Toggles the pull-out menu: TranslationY 0 means it is fully shown, and
            // Notification.HeightRequest means it is pushed down so that only the quick-menu strip
            // stays visible.
            if (QuickMenuPullLayout.TranslationY == 0)
            {
                QuickMenuPullLayout.TranslationY = Notification.HeightRequest;
            }
            else
            {
                QuickMenuPullLayout.TranslationY = 0;
            }
        }

        private void CollapseAllMenus()
        {
            // Do this is a task so that it happens slightly out of thread order so that it doesn't conflict with other functions.
            Task.Factory.StartNew(async () =>
            {
                // The 250 ms wait gives layout time to settle before the heights below are read.
                await Task.Delay(250);

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The pull-out is moved down by the floor-plan panel height minus the
                    // quick-menu height; with 600 and 100, it moves 500 down.
                    Notification.HeightRequest = slFloorplan.Height - QuickMenuLayout.Height;
                    QuickMenuPullLayout.TranslationY = Notification.HeightRequest;
                });
            });
        }

        /// <summary>
        /// Wraps PanUpdated in an observable and sends each pan event to the main thread for
        /// CheckQuickMenuPullOutGesture. The subscription goes into the shared EventSubscriptions
        /// so OnDisappearing can dispose it.
        /// </summary>
        private void InitializeObservables()
        {
            // translationY
            var quickMenuPullObserver = Observable.FromEventPattern<PanUpdatedEventArgs>(
                x => _panGesture.PanUpdated += x,
                x => _panGesture.PanUpdated -= x);

            var qmpssub = quickMenuPullObserver
            .Subscribe(x =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    CheckQuickMenuPullOutGesture(x);
                });
            });

            EventSubscriptions.Add(qmpssub);

            // OnAppearing runs on every appearance, so the Contains check keeps the same
            // recognizer from being added twice.
            if (!QuickMenuInnerLayout.GestureRecognizers.Contains(_panGesture))
                QuickMenuInnerLayout.GestureRecognizers.Add(_panGesture);
        }
    }
}
