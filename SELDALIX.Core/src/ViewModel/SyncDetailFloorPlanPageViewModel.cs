/*
 * Edits or takes back one queued change held in the inherited _device field. Init copies its
 * comment and monitored location name into bindable properties, the Update methods write edited
 * values back to the queued row through the repository, and the Revert methods hand the row to
 * SyncDetailsPageViewModel.Revert.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// One pending sensor or gateway change on its floor plan, where its comment and monitored
    /// location name can be edited or the change taken back.
    /// </summary>
    public class SyncDetailFloorPlanPageViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "SyncDetailFloorPlanPageViewModel";

        bool _buttonEnabled;
        public bool ButtonEnabled
        {
            get => _buttonEnabled;
            set => SetProperty(ref _buttonEnabled, value);
        }

        string _comment;
        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value);
        }

        string _monitoredLocationName = "";
        public string MonitoredLocationName
        {
            get => _monitoredLocationName;
            // Null is stored as "", so the name is never null.
            set => SetProperty(ref _monitoredLocationName, value ?? "");
        }

        /// <summary>
        /// Runs after Init(device): copies the editable fields of the queued change.
        /// </summary>
        public void Init()
        {
            Comment = (_device as BaseDeviceToSend)?.Comment;
            // For a gateway change the as cast yields null, which the setter turns into "".
            MonitoredLocationName = (_device as AssetToSend)?.MonitoredLocationName;
            ButtonEnabled = true;
        }

        public void UpdateGatewayToSend(string comment)
        {
            // The direct cast throws when _device is not a GatewayToSend, so call this only for
            // gateway changes.
            var gatewayToSend = (GatewayToSend)_device;
            gatewayToSend.Comment = comment;
            Repository.Instance.UpdateGatewayToSend(gatewayToSend);
        }

        public void UpdateAsset(Asset asset)
        {
            Repository.Instance.UpdateAsset(asset);
        }

        public void UpdateAssetToSend(string comment, string monitoredLocationName)
        {
            // Likewise, this cast needs _device to be an AssetToSend.
            var assetToSend = (AssetToSend)_device;
            assetToSend.Comment = comment;
            assetToSend.MonitoredLocationName = monitoredLocationName;
            Repository.Instance.UpdateAssetToSend(assetToSend);
        }

        /// <summary>
        /// For the other kind of change the as cast gives null, and Revert then does nothing.
        /// </summary>
        public void RevertGatewayDB() => SyncDetailsPageViewModel.Revert(_device as GatewayToSend);

        public void RevertAssetDB() => SyncDetailsPageViewModel.Revert(_device as AssetToSend);
    }
}
