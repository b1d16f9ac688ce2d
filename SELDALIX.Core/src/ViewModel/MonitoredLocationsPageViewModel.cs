/*
 * Backs a page that lists and heat-maps the monitored locations of one area. The constructor reads
 * two feature flags and subscribes to their updates, loads the root area from the repository and
 * creates a backend connector. Synchronize fetches the locations and gateways, works out which
 * device variants are present, and orders the locations by status. SynchronizeHeatMap fetches
 * historic heatmap data and copies status, device and activity fields from the current
 * MonitoredLocations entries onto matching heatmap entries, so it depends on Synchronize having
 * filled that list first. Both methods drive PageState, which keeps at most one of ShowSyncing,
 * ShowSyncResult and ShowSyncResultError true.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LaunchDarkly.Sdk;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Services;

namespace SELDALIX.Core.ViewModel
{
    public class MonitoredLocationsPageViewModel : BaseViewModel
    {
       
        private BackendConnector _backend;
        private DeviceInstallationDetails _deviceDetails;
        private List<MonitoredLocation> _monitoredLocations;
        private HeatMapData _monitoredLocationsHeatmap;
        private List<GatewayInArea> _gateways;
        private int _totalmonitoredlocations;
        private List<DeviceAssetType> _deviceVariants;
        private DeviceAssetType _selectedVariant;
        private List<EventType> _eventsHeatmap;
        private EventType _defaultEventHeatmap;
        private EventType _selectedEvent;
        /// <summary>
        /// -1 means no entry of EventsHeatmap is selected; the value is recomputed every time
        /// MonitoredLocationsHeatMap is assigned.
        /// </summary>
        private int _selectedEventIndex = -1;

        private string _status = "";
        private SyncPageState _PageState;
        private Area _rootArea;
        private bool _thereAreBaitStations;
        private bool _heatmapMode;
        private bool _sinceLastServiceDate;
        private static readonly string TAG = "MonitoredLocationsPageViewModel";
        public enum SyncPageState
        {
            Syncing,
            SyncedOk,
            SyncedError
        };

        public MonitoredLocationsPageViewModel(DeviceInstallationDetails deviceDetails)
        {
            // Reads the current flag values and attaches the update handler before any sync can
            // consult FF_RMS_3338.
            Initialize();
            _deviceDetails = deviceDetails;
            // The root area feeds BreadCrumb, IsMapArea and GetAreaAssets; the first two fall back
            // to "" and false when it is null.
            _rootArea = Repository.Instance.GetArea(deviceDetails.AreaId, true);
            _backend = new BackendConnector();
            SinceLastServiceDate = false;
        }

        public String BreadCrumb
        {
            get { return _rootArea?.BreadCrumb ?? ""; }
        }

        public DeviceInstallationDetails DeviceDetails
        {
            get { return _deviceDetails; }
        }

        public List<MonitoredLocation> MonitoredLocations
        {
            get { return _monitoredLocations; }
            set
            {
                // Deriving the count here keeps TotalMonitoredLocations in step with every
                // assignment, and null gives 0. ThereAreBaitStations becomes true on any
                // assignment, including null.
                TotalMonitoredLocations = value != null ? value.Count : 0;
                ThereAreBaitStations = true;

                SetProperty(ref _monitoredLocations, value);
            }
        }

        public HeatMapData MonitoredLocationsHeatMap
        {
            get
            {
                return _monitoredLocationsHeatmap;
            }
            set
            {
                SetProperty(ref _monitoredLocationsHeatmap, value);
                // The event list is built only for a non-null heatmap while no event is selected,
                // so later syncs keep both the user's choice and the existing list.
                if(SelectedEvent == null && value != null)
                {
                    //this is no longer valid on some devices: Ralsarex Sensore and Glue Board Sensor
                    var validDevices = new string[]
                    {
                        "RalsarexSensorBaitStation",
                        "GlueBoardSensor"
                    };

                    // With flag RMS-3338 on, every variant except the two listed gets a
                    // "trap_empty" entry appended to the received event types. SelectedVariant
                    // must be non-null on this path.
                    if(FF_RMS_3338 && !validDevices.Contains(SelectedVariant.ID))
                    {
                        //add trap empty so we can workaround the missing field on the collector device
                        value.eventTypes.Add( new EventType
                        {
                            name = "Trap Empty",
                            value = "trap_empty"
                        });
                    }
                    //omit the moves event, as we use the moves count
                    EventsHeatmap = value.eventTypes.Where(x => !x.value.Equals("moves", StringComparison.OrdinalIgnoreCase)).ToList();
                    // The default event becomes the selection, so the next SynchronizeHeatMap call
                    // requests that event's value.
                    DefaultEventHeatmap = value.defaultEventType;
                    SelectedEvent = DefaultEventHeatmap;
                }
                // Matches on the event's value string. For example, with events [a, b, c] and b
                // selected the index is 1; no match, a null list or no selection gives -1.
                SelectedEventIndex = EventsHeatmap?.FindIndex(x => x.value == SelectedEvent?.value) ?? -1;
            }
        }

        public List<GatewayInArea> Gateways
        {
            get { return _gateways; }
            set
            {
                SetProperty(ref _gateways, value);
            }
        }

        public List<DeviceAssetType> DeviceVariants
        {
            get { return _deviceVariants; }
            set
            {
                SetProperty(ref _deviceVariants, value);
            }
        }

        public DeviceAssetType SelectedVariant
        {
            get { return _selectedVariant; }
            set
            {
                SetProperty(ref _selectedVariant, value);
            }
        }

        public List<EventType> EventsHeatmap
        {
            get { return _eventsHeatmap; }
            set
            {
                SetProperty(ref _eventsHeatmap, value);
            }
        }

        public EventType DefaultEventHeatmap
        {
            get { return _defaultEventHeatmap; }
            set
            {
                SetProperty(ref _defaultEventHeatmap, value);
            }
        }

        public EventType SelectedEvent
        {
            get { return _selectedEvent; }
            set
            {
                SetProperty(ref _selectedEvent, value);
            }
        }

        public int SelectedEventIndex
        {
            get { return _selectedEventIndex; }
            set
            {
                SetProperty(ref _selectedEventIndex, value);
            }
        }

        private bool _showEmptySyncResult;

        public bool ShowEmptySyncResult
        {
            get { return _showEmptySyncResult; }
            set
            {
                SetProperty(ref _showEmptySyncResult, value);
            }
        }

        private bool _showSyncing;

        public bool ShowSyncing
        {
            get { return _showSyncing; }
            set
            {
                SetProperty(ref _showSyncing, value);
            }
        }

        private bool _showSyncResult;

        public bool ShowSyncResult
        {
            get { return _showSyncResult; }
            set
            {
                SetProperty(ref _showSyncResult, value);
            }
        }

        private bool _showSyncResultError;

        public bool ShowSyncResultError
        {
            get { return _showSyncResultError; }
            set
            {
                SetProperty(ref _showSyncResultError, value);
            }
        }


        public int TotalMonitoredLocations
        {
            get { return _totalmonitoredlocations; }
            set
            {
                SetProperty(ref _totalmonitoredlocations, value);
            }
        }

        public bool ThereAreBaitStations
        {
            get { return _thereAreBaitStations; }
            set
            {
                SetProperty(ref _thereAreBaitStations, value);
            }
        }

        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }

        public Area GetArea => _rootArea;
        
        public bool IsMapArea => _rootArea?.AreaType == "EXTERIOR";

        public bool HeatmapMode
        {
            get { return _heatmapMode; }
            set
            {
                SetProperty(ref _heatmapMode, value);
            }
        }

        /// <summary>
        /// All three flags are cleared before the new one is raised, so the previous state's flag
        /// never stays on. For example, Syncing then SyncedError leaves only ShowSyncResultError
        /// true; a value outside the enum leaves all three false.
        /// </summary>
        private SyncPageState PageState
        {
            get { return _PageState; }
            set
            {
                ShowSyncing = false;
                ShowSyncResult = false;
                ShowSyncResultError = false;

                _PageState = value;
                switch (value)
                {
                    case SyncPageState.Syncing:
                        ShowSyncing = true;
                        break;
                    case SyncPageState.SyncedOk:
                        ShowSyncResult = true;
                        break;
                    case SyncPageState.SyncedError:
                        ShowSyncResultError = true;
                        break;
                    default:
                        Log.Error(TAG, $"Invalid state");
                        break;
                }
            }
        }

        public bool SinceLastServiceDate
        {
            get { return _sinceLastServiceDate; }
            set
            {
                SetProperty(ref _sinceLastServiceDate, value);
            }
        }

        #region FeatureFlags
        private string ff_rms_3065;
        private bool ff_rms_3338;

        public string FF_RMS_3065
        {
            get { return ff_rms_3065; }
            set
            {
                SetProperty(ref ff_rms_3065, value);
            }
        }

        /// <summary>
        /// Set only from Initialize and the flag update handler; it decides whether the extra
        /// trap-empty event is added to the heatmap events.
        /// </summary>
        private bool FF_RMS_3338
        {
            get { return ff_rms_3338; }
            set
            {
                SetProperty(ref ff_rms_3338, value);
            }
        }
        #endregion


        /// <summary>
        /// Get monitored locations for an area
        /// </summary>
        public async Task SynchronizeHeatMap(DateTime? from, DateTime? to, string devicevariant, bool sinceLastServiceDate = false)
        {
            PageState = SyncPageState.Syncing;
            try
            {
                // Passes the selected event's value, or "" when none is selected yet, as happens
                // on the first heatmap sync.
                HeatMapData monitoredLocationsHeatmap = await _backend.GetMonitoredLocationsHistoric(DeviceDetails.AreaId, from, to, devicevariant, SelectedEvent != null ? SelectedEvent.value : "", sinceLastServiceDate);
                // Assigning through the property builds the event list and selection index before
                // the merge below.
                MonitoredLocationsHeatMap = monitoredLocationsHeatmap;
                _backend.UseMockServer = false;
                
                //Merging 
                foreach (var ml in MonitoredLocationsHeatMap.monitoredLocations.monitoredLocation)
                {
                    // Linear lookup by Id. If MonitoredLocations is null or has no match, the
                    // heatmap entry keeps the fields it was received with.
                    var mlD = MonitoredLocations?.Where(x => x.Id == ml.Id).FirstOrDefault();
                    
                    if (mlD != null)
                    {
                        ml.AggregatedStatus = mlD.AggregatedStatus;
                        ml.DeviceId = mlD.DeviceId;
                        ml.AreaId = mlD.AreaId;
                        ml.Active = mlD.Active;
                        // Each matched entry is labelled with the selected event's display name
                        // rather than its value.
                        ml.EventType = SelectedEvent != null ? SelectedEvent.name : "";
                    }
                }
                
                PageState = SyncPageState.SyncedOk;
                // Emptiness is judged from MonitoredLocations, not from the heatmap data just
                // fetched.
                ShowEmptySyncResult = MonitoredLocations==null ||  !MonitoredLocations.Any();
            }
            catch (BackendException bex)
            {
                // Only BackendException clears the heatmap, sets the error state and is rethrown.
                // Other exceptions propagate with PageState left at Syncing.
                MonitoredLocationsHeatMap = null;
                PageState = SyncPageState.SyncedError;
                throw bex;
            }
        }
        public async Task Synchronize()
        {
            PageState = SyncPageState.Syncing;
            try
            {
                var lsttmp = new List<MonitoredLocation>();
                // Installations in Existing mode always request "inactive" locations; otherwise
                // the Status filter is used, which starts as "".
                if (DeviceDetails.InstallationMode.Equals(InstallationMode.Existing))
                {
                    lsttmp = await _backend.GetMonitoredLocations(DeviceDetails.AreaId, "inactive");
                }
                else
                {
                    lsttmp = await _backend.GetMonitoredLocations(DeviceDetails.AreaId, Status);
                }

                Gateways = await _backend.GetGateways(DeviceDetails.AreaId);
                var list = Repository.Instance.GetDeviceAssetTypes();

                // Takes one variant per distinct location Id. Repeated variants do no harm because
                // they are only used in the Contains test below.
                var distinct = lsttmp
                    .GroupBy(x => x.Id)
                    .Select(g => g.First().DeviceVariant)
                    .ToList();

                // Keeps only those repository asset types whose ID appears among the fetched
                // locations.
                DeviceVariants = list.Where(z => distinct.Contains(z.ID)).ToList();

                var unSortedList = new List<MonitoredLocation>();

                
                // Final order: active RED, YELLOW, GREEN, ORANGE, then all inactive locations.
                // ToUpper makes the status match case-insensitive, and active entries with any
                // other status are dropped. Within a group, numeric names sort by value and
                // non-numeric names get int.MaxValue, then ties sort by name, so "10", "2", "B",
                // "A" becomes "2", "10", "A", "B".
                unSortedList.AddRange(lsttmp.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "RED").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
                unSortedList.AddRange(lsttmp.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "YELLOW").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
                unSortedList.AddRange(lsttmp.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "GREEN").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
                unSortedList.AddRange(lsttmp.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "ORANGE").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
                unSortedList.AddRange(lsttmp.Where(x => !x.Active).OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));

                if (MonitoredLocations == null)
                {
                    MonitoredLocations = new List<MonitoredLocation>();
                }
                else
                {
                    MonitoredLocations.Clear();
                }

                // Assigning through the property refreshes TotalMonitoredLocations and
                // ThereAreBaitStations and raises change notification.
                MonitoredLocations = unSortedList;
                PageState = SyncPageState.SyncedOk;
                ShowEmptySyncResult = MonitoredLocations == null || !MonitoredLocations.Any();
            }
            catch (BackendException bex)
            {
                // As in SynchronizeHeatMap, only BackendException resets the list and error state
                // before rethrowing.
                MonitoredLocations = null;
                PageState = SyncPageState.SyncedError;
                throw bex;
            }
        }
        /// <summary>
        /// Requires MonitoredLocations to contain an entry with ml's Id. That entry is marked
        /// inactive with an empty DeviceId and re-sorted with the same grouping as Synchronize,
        /// which moves it into the inactive tail.
        /// </summary>
        public void ReorderAfterRemove(MonitoredLocation ml)
        {
            var removedLocation = MonitoredLocations.Where(x => x.Id == ml.Id).FirstOrDefault();
            removedLocation.Active = false;
            removedLocation.DeviceId = "";

            // A snapshot of the current list is used as the sort source.
            var unSortedList = new List<MonitoredLocation>(MonitoredLocations);
            var unSortedSortedList = new List<MonitoredLocation>();

            unSortedSortedList.AddRange(unSortedList.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "RED").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
            unSortedSortedList.AddRange(unSortedList.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "YELLOW").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
            unSortedSortedList.AddRange(unSortedList.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "GREEN").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
            unSortedSortedList.AddRange(unSortedList.Where(x => x.Active && x.AggregatedStatus.ToUpper() == "ORANGE").OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));
            unSortedSortedList.AddRange(unSortedList.Where(x => !x.Active).OrderBy(x => int.TryParse(x.Name, out int val) ? val : int.MaxValue).ThenBy(x => x.Name));

            if (MonitoredLocations == null)
            {
                MonitoredLocations = new List<MonitoredLocation>();
            }
            else
            {
                MonitoredLocations.Clear();
            }

            MonitoredLocations = unSortedSortedList;
        }
        /// <summary>
        /// Returns the backend's response text, or "Error" after any exception. Unlike the sync
        /// methods, it never rethrows.
        /// </summary>
        public async Task<String> RemoveMonitor(string customerid, string areaId, string deviceId)
        {
            string output = "";
            PageState = SyncPageState.Syncing;
            try
            {
                // This local connector shadows the _backend field, so the field's settings are not
                // used for the removal.
                BackendConnector _backend = new BackendConnector();
                var atu = new AssetToSend() { CustomerId = customerid, OwningAreaId = areaId, SensorId = deviceId };
                output = await _backend.RemoveAsset(atu);

                PageState = SyncPageState.SyncedOk;
            }
            catch (Exception)
            {
                PageState = SyncPageState.SyncedError;
                output = "Error";
            }
            return output;
        }
        /// <summary>
        /// Fetches the area's details using the root area's customer and Id; a fresh connector is
        /// created for each call.
        /// </summary>
        public async Task<AreaAddress> GetAreaAssets()
        {
            BackendConnector _backend = new BackendConnector();
            return await _backend.GetArea(_rootArea.CustomerId, _rootArea.Id);
        }

        /// <summary>
        /// Casts the event value to the LaunchDarkly LdValue and reads it as a string or a bool,
        /// depending on the flag key. Keys other than these two are ignored.
        /// </summary>
        private void FeatureFlagsConnector_FlagUpdated(object sender, FeatureFlagEventArgs e)
        {
            if (e.key == "RMS-3065")
            {
                FF_RMS_3065 = ((LdValue)e.value).AsString;
            }
            if (e.key == "RMS-3338")
            {
                FF_RMS_3338 = ((LdValue)e.value).AsBool;
            }
        }

        public void Initialize() 
        {
            // "off" and false are the fallback values passed to the client for when a flag cannot
            // be evaluated.
            FF_RMS_3065 = Native.Instance.FeatureFlagsConnector.ldClient.StringVariation("RMS-3065", "off");
            FF_RMS_3338 = Native.Instance.FeatureFlagsConnector.ldClient.BoolVariation("RMS-3338", false);
            // Removing the handler before adding it means repeated Initialize calls on one
            // instance leave a single subscription.
            Native.Instance.FeatureFlagsConnector.FlagUpdated -= FeatureFlagsConnector_FlagUpdated;
            Native.Instance.FeatureFlagsConnector.FlagUpdated += FeatureFlagsConnector_FlagUpdated;
        }

    }
}
