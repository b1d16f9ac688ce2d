using System.Collections.ObjectModel;
using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The pending gateway and sensor changes in one list, each of which can be taken back.
    /// </summary>
    public class SyncDetailsPageViewModel : BaseViewModel
    {
        static readonly string TAG = "SyncDetailsPageViewModel";

        public SyncDetailsPageViewModel(ObservableCollection<AssetToSend> assetsToSync, ObservableCollection<GatewayToSend> gatewayList)
        {
            // Gateways first, in the order the synchronization sends them.
            ListItems = new ObservableCollection<object>(gatewayList.Cast<object>().Concat(assetsToSync));
        }

        public ObservableCollection<object> ListItems { get; }

        public void RevertAssetDB(AssetToSend assetToSend) => Revert(assetToSend);

        public void RevertGatewayDB(GatewayToSend gatewayToSend) => Revert(gatewayToSend);

        /// <summary>
        /// Takes a queued sensor change back: an ADD also takes the added sensor out of the local
        /// store, any other change restores it (RevertAsset). The queue row is deleted. Null (a
        /// change no longer queued) does nothing.
        /// </summary>
        internal static void Revert(AssetToSend assetToSend)
        {
            if (assetToSend == null)
                return;
            Log.Debug(TAG, ".Revert " + assetToSend);
            if (assetToSend.Operation != Operation.ADD)
                Repository.Instance.RevertAsset(assetToSend);
            else if (Repository.Instance.GetAssetBySensorId(assetToSend.SensorId) is Asset asset)
                Repository.Instance.DeleteAsset(asset);
            Repository.Instance.DeleteAssetToSend(assetToSend);
        }

        /// <summary>
        /// The same for a queued gateway change.
        /// </summary>
        internal static void Revert(GatewayToSend gatewayToSend)
        {
            if (gatewayToSend == null)
                return;
            Log.Debug(TAG, ".Revert " + gatewayToSend);
            if (gatewayToSend.Operation != Operation.ADD)
                Repository.Instance.RevertGateway(gatewayToSend);
            else if (Repository.Instance.GetGatewayByGatewayId(gatewayToSend.GatewayId) is Gateway gateway)
                Repository.Instance.DeleteGateway(gateway);
            Repository.Instance.DeleteGatewayToSend(gatewayToSend);
        }
    }
}
