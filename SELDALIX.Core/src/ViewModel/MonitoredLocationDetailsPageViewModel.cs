/*
 * View model for the details page of one monitored location. It loads the area and asset from the
 * repository when constructed, then fetches the location's details from the backend on demand.
 * Synchronize drives the page's sync state, turns the returned messages into item view models, and
 * fills in a last-service line. The ShowSyncing, ShowSyncResult and ShowSyncResultError flags are
 * only ever set together through PageState, so that exactly one of them is true after each change.
 */
using SELDALIX.Core.Common;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using FreshMvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace SELDALIX.Core.ViewModel
{
	/// <summary>
	/// Holds the sync state, the fetched details and the bindable message list for a single
	/// monitored location within an area.
	/// </summary>
	public class MonitoredLocationDetailsPageViewModel : BaseViewModel
	{

		public enum SyncPageState
		{
			Syncing,
			SyncedOk,
            SyncedError
        }
        private static readonly string TAG = "MonitoredLocationDetailsPageVM";
        private readonly string _areaId;
        private Asset _asset = null;
        private IBackendConnector _backend;

        private MonitoredLocation _monitoredLocation;
        private MonitoredLocationDetails _monitoredLocationDetails = null;
        private SyncPageState _pageState;
        private string _deviceVariant;
        private bool _isBaitStation;

        private Area _rootArea;

     
        private bool _showEmptySyncResult;
        private bool _showSyncing;
        private bool _showSyncResult;
        private bool _showSyncResultError;
        public string LastServiceDate { get; set; } = "";

        /// <summary>
        /// Resolves the backend from the FreshIOC container and loads the root area with the true
        /// flag. It looks up the asset by the location's name, so a null location passes a null
        /// name to the repository.
        /// </summary>
        public MonitoredLocationDetailsPageViewModel(string areaId, MonitoredLocation monitoredLocation)
		{
            _backend = FreshIOC.Container.Resolve<IBackendConnector>();

            _areaId = areaId;

			_rootArea = Repository.Instance.GetArea(_areaId, true);
            _monitoredLocation = monitoredLocation;

            _asset = Repository.Instance.GetAssetByMonitoredLocationName(monitoredLocation?.Name, areaId);
        }

        public string AreaId => _areaId;
		public Asset Asset => _asset;

		public string BreadCrumb
		{
			// Null-safe on both sides: with no area loaded, the result is " > " followed by the
			// location name.
			get { return _rootArea?.BreadCrumb + " > " + MonitoredLocation?.Name; }
		}

       public bool IsMulticatch
        {
            get { return Asset.DeviceVariant == Model.Infinity.InfinityDeviceVariants.RalsarexSensorMultiCatch; }
        }
        
        public bool IsBaitStation { get { return _isBaitStation;} set { SetProperty(ref _isBaitStation, value, nameof(IsBaitStation)); } }

        public string DeviceVariant
        {
            get { return _deviceVariant; }
            set
            {
                // IsBaitStation is recomputed on every assignment, before the variant itself is
                // stored, so it always matches the current variant.
                IsBaitStation = value == Model.Infinity.InfinityDeviceVariants.RalsarexSensorBaitStation;
				SetProperty(ref _deviceVariant, value, nameof(DeviceVariant));
			}
        }

        public MonitoredLocation MonitoredLocation { get { return _monitoredLocation;} set { SetProperty(ref _monitoredLocation, value, nameof(MonitoredLocation)); } }

        public MonitoredLocationDetails MonitoredLocationDetails { get { return _monitoredLocationDetails; } set { SetProperty(ref _monitoredLocationDetails, value, nameof(MonitoredLocationDetails)); } }
        
        /// <summary>
        /// A plain auto-property that raises no change notification, so code that replaces the list
        /// must call RaisePropertyChanged itself.
        /// </summary>
        public ObservableCollection<MonitoredLocationDetailsPageMessageItemViewModel> Messages { get; set; }

        public bool ShowEmptySyncResult { get => _showEmptySyncResult; set { SetProperty(ref _showEmptySyncResult, value, nameof(ShowEmptySyncResult)); } }
        
        public bool ShowSyncing { get => _showSyncing; set { SetProperty(ref _showSyncing, value, nameof(ShowSyncing)); } }
        
        public bool ShowSyncResult { get => _showSyncResult; set { SetProperty(ref _showSyncResult, value, nameof(ShowSyncResult)); } }
        
        public bool ShowSyncResultError { get => _showSyncResultError; set { SetProperty(ref _showSyncResultError, value, nameof(ShowSyncResultError)); } }

		/// <summary>
		/// Every assignment first clears all three visibility flags and then sets the one that
		/// matches the new state. ShowEmptySyncResult is not touched here.
		/// </summary>
		SyncPageState PageState
        {
            get { return _pageState; }
            set {
                ShowSyncing = false;
                ShowSyncResult = false;
                ShowSyncResultError = false;
                _pageState = value;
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
                        Util.Log.Error(TAG, "Invalid state");  ; break;
                }
            }
        }

        /// <summary>
        /// Marks the page as syncing and fetches the details for this area and location. A
        /// BackendException clears the messages, switches the page to the error state and is thrown
        /// again to the caller.
        /// </summary>
        public async Task Synchronize()
        {
            PageState = SyncPageState.Syncing;
            try
            {
                var details = await _backend.GetMonitoredLocationDetails(_areaId, MonitoredLocation?.Id);
                MonitoredLocationDetails = details;
                
                // The OK state is set as soon as the fetch returns, before the messages and the
                // service date are processed.
                PageState = SyncPageState.SyncedOk;

                // extract messages from response, bindable to UI
                DeviceVariant = MonitoredLocationDetails.DeviceVariant;

                if (MonitoredLocationDetails?.Messages != null)
                {
                    // Sorts newest first; arrival times of 10:00, 12:00 and 11:00 come out as
                    // 12:00, 11:00 and 10:00.
                    MonitoredLocationDetails.Messages = MonitoredLocationDetails.Messages.OrderByDescending(o => o.Time_Of_Arrival).ToList();
                    foreach (var msg in MonitoredLocationDetails.Messages)
                    {
                        msg.DeviceVariant = MonitoredLocationDetails.DeviceVariant;
                        if (string.IsNullOrEmpty(msg.Device_Type))
                        {
                            // Messages that carry no device type take the asset's device type
                            // instead.
                            msg.Device_Type = Asset.DeviceType; 
                        }
                    }
					Messages = new ObservableCollection<MonitoredLocationDetailsPageMessageItemViewModel>
						(MonitoredLocationDetails.Messages.Select((message) =>
							new MonitoredLocationDetailsPageMessageItemViewModel(message, _rootArea.TimeZoneId, _rootArea.DstOffset, MonitoredLocation.Id)));
					// Needed because Messages does not notify on its own.
					RaisePropertyChanged(nameof(Messages));
				}

                // The service-date line is only updated for a non-empty device type other than the
                // excluded type. Otherwise the previous text stays.
                if (!string.IsNullOrEmpty(MonitoredLocationDetails.DeviceType) && MonitoredLocationDetails.DeviceType != Model.Infinity.InfinityDeviceType.DimoSystemsXignal)
                {

                    // DateTime.MinValue is treated as meaning no service date was recorded.
                    if (MonitoredLocationDetails.LastServiceDate == DateTime.MinValue)
                    {
                        LastServiceDate = "- Last Service Date: Not Available";
                    }
                    else {
                        LastServiceDate = "- Last Service Date:  " + CommonFunctions.DatetimeToLocalZone(MonitoredLocationDetails.LastServiceDate, _rootArea);
                    }
                    RaisePropertyChanged(nameof(LastServiceDate));
                }
                
				// True when no message list exists or the list has no items.
				ShowEmptySyncResult = Messages == null || !Messages.Any();
			}
            catch (BackendException ex)
            {
                Messages = null;
                PageState = SyncPageState.SyncedError;
                throw ex;
            }
        }
    }
}
