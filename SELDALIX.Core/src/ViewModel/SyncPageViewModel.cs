using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The pending changes and the synchronization with the backend. Exactly one of the start,
    /// syncing, success and error flags is on at a time.
    /// </summary>
    public class SyncPageViewModel : BaseViewModel
    {
        static readonly string TAG = "SyncPageViewModel";

        public enum SyncPageState
        {
            Start,
            Syncing,
            SyncedOk,
            SyncedError
        };

        /// <summary>
        /// The page starts the download itself when startDownload is set.
        /// </summary>
        public SyncPageViewModel(bool startDownload = false)
        {
            UpdateAssetToSendList();
            PageState = SyncPageState.Start;
        }

        bool _showOutdatedEndpoint;
        /// <summary>
        /// Set by the connector when the backend no longer supports this app's API (410).
        /// </summary>
        public bool ShowOutdatedEndpoint
        {
            get => _showOutdatedEndpoint;
            set => SetProperty(ref _showOutdatedEndpoint, value);
        }

        bool _showSyncStart, _showSyncing, _showSyncResult, _showSyncResultError;
        public bool ShowSyncStart { get => _showSyncStart; set => SetProperty(ref _showSyncStart, value); }
        public bool ShowSyncing { get => _showSyncing; set => SetProperty(ref _showSyncing, value); }
        public bool ShowSyncResult { get => _showSyncResult; set => SetProperty(ref _showSyncResult, value); }
        public bool ShowSyncResultError { get => _showSyncResultError; set => SetProperty(ref _showSyncResultError, value); }

        private SyncPageState PageState
        {
            set
            {
                // All flags are cleared first, so only the one for the new state is left on.
                ShowSyncStart = false;
                ShowSyncing = false;
                ShowSyncResult = false;
                ShowSyncResultError = false;
                switch (value)
                {
                    case SyncPageState.Start:
                        ShowSyncStart = true;
                        break;
                    case SyncPageState.Syncing:
                        ShowSyncing = true;
                        break;
                    case SyncPageState.SyncedOk:
                        ShowSyncResult = true;
                        break;
                    default:
                        ShowSyncResultError = true;
                        break;
                }
            }
        }

        ObservableCollection<AssetToSend> _list;
        public ObservableCollection<AssetToSend> List
        {
            get => _list;
            set => SetProperty(ref _list, value);
        }

        ObservableCollection<GatewayToSend> _gatewayList;
        public ObservableCollection<GatewayToSend> GatewayList
        {
            get => _gatewayList;
            set => SetProperty(ref _gatewayList, value);
        }

        public int NumberOfAssetsToSend => (List?.Count ?? 0) + (GatewayList?.Count ?? 0);

        public bool AreThereAssetsToSend => NumberOfAssetsToSend > 0;

        ObservableCollection<SendAssetResult> _errorDetails = new ObservableCollection<SendAssetResult>();
        /// <summary>
        /// The changes the last synchronization could not send.
        /// </summary>
        public ObservableCollection<SendAssetResult> ErrorDetails
        {
            get => _errorDetails;
            set => SetProperty(ref _errorDetails, value);
        }

        string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        /// <summary>
        /// The areas whose devices were sent by the last synchronization.
        /// </summary>
        public List<string> SyncedAreas { get; private set; }

        public string LastSuccessfullSyncTime => Configuration.LastSuccessfullSyncTime;

        /// <summary>
        /// Reloads the pending sensor and gateway changes from the store.
        /// </summary>
        public void UpdateAssetToSendList()
        {
            List = new ObservableCollection<AssetToSend>(Repository.Instance.GetAssetsToSend());
            GatewayList = new ObservableCollection<GatewayToSend>(Repository.Instance.GetGatewaysToSend());
        }

        /// <summary>
        /// Sends the pending changes and downloads the areas. This view model is handed to the
        /// connector first, so an outdated endpoint (410) sets ShowOutdatedEndpoint.
        /// </summary>
        public async Task Synchronize()
        {
            Log.Debug(TAG, ".Synchronize");
            PageState = SyncPageState.Syncing;
            var backend = FreshIOC.Container.Resolve<IBackendConnector>();
            backend.vm = this;
            SyncResult result = await backend.Sync();
            SyncedAreas = result.SyncedAreas;
            ErrorMessage = result.ErrorMessage;
            ErrorDetails = new ObservableCollection<SendAssetResult>((result.DetailResults ?? new List<SendAssetResult>()).Where(r => !r.Pass));
            UpdateAssetToSendList();
            RaisePropertyChanged(nameof(LastSuccessfullSyncTime));
            PageState = result.Success ? SyncPageState.SyncedOk : SyncPageState.SyncedError;
        }
    }
}
