using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Changes the GPS position of an installed device: kept locally and queued for the next
    /// sync, sent at once, or set on its monitored location in the backend.
    /// </summary>
    public class UpdateLocationMapPageViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "UpdateLocationMapPageViewModel";

        public UpdateLocationMapPageViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }

        public string DeviceId { get; set; }

        bool _sendFailed;
        /// <summary>
        /// True after UpdateMonitorLocationSync was refused: the summary then offers the error.
        /// </summary>
        public bool SendFailed
        {
            get => _sendFailed;
            set => SetProperty(ref _sendFailed, value);
        }

        /// <summary>
        /// Stores the position on the asset and queues it as a REDEPLOY, which the sync sends like
        /// an installation; an earlier queued REDEPLOY of the device is replaced. Null when no
        /// asset is stored for the sensor.
        /// </summary>
        private AssetToSend QueuePosition(string sensorId, double lat, double lng)
        {
            var asset = Repository.Instance.GetAssetBySensorId(sensorId);
            if (asset == null)
                return null;
            asset.Latitude = lat;
            asset.Longitude = lng;
            Repository.Instance.UpdateAsset(asset);
            var queued = Repository.Instance.GetAssetToSendBySensorId(sensorId, Operation.REDEPLOY);
            if (queued != null)
                Repository.Instance.DeleteAssetToSend(queued);
            var assetToSend = Repository.Instance.ConvertAssetToAssetToSend(asset, Operation.REDEPLOY);
            Repository.Instance.InserDeviceToSend(assetToSend, Operation.REDEPLOY);
            return assetToSend;
        }

        /// <summary>
        /// "Ok" once the position is stored and queued, "error" when the sensor is unknown.
        /// </summary>
        public string UpdateMonitorLocationDB(string sensorId, double lat, double lng)
        {
            Log.Debug(TAG, ".UpdateMonitorLocationDB " + sensorId);
            return QueuePosition(sensorId, lat, lng) == null ? "error" : "Ok";
        }

        /// <summary>
        /// Queues the position and sends it at once; the connector drops the queued row once it is
        /// accepted, else it stays for the next sync and the result carries the error.
        /// </summary>
        public async Task<SendAssetResult> UpdateMonitorLocationSync(string sensorId, double lat, double lng)
        {
            Log.Debug(TAG, ".UpdateMonitorLocationSync " + sensorId);
            var assetToSend = QueuePosition(sensorId, lat, lng);
            var response = assetToSend == null ? "error" : await FreshIOC.Container.Resolve<IBackendConnector>().UpdateMonitorLocationSync(assetToSend);
            bool pass = response == "Ok";
            SendFailed = !pass;
            return new SendAssetResult
            {
                Operation = Operation.REDEPLOY,
                SensorId = sensorId,
                MonitorId = assetToSend?.MonitorId,
                DeviceVariant = assetToSend?.DeviceVariant,
                Pass = pass,
                StatusCode = pass ? 201 : 0,
                ErrorMessage = pass ? null : response
            };
        }

        /// <summary>
        /// Sets the position on the active monitored location holding the sensor (the sensor id is
        /// sent when the backend lists none); returns "Ok" or the backend's message.
        /// </summary>
        public async Task<string> UpdateMonitorLocation(string areaId, string sensorId, double lat, double lng)
        {
            Log.Debug(TAG, ".UpdateMonitorLocation " + sensorId);
            var bc = FreshIOC.Container.Resolve<IBackendConnector>();
            var locations = await bc.GetMonitoredLocations(areaId, "");
            var monitoredLocationId = locations.FirstOrDefault(x => x.Active && x.DeviceId == sensorId)?.Id ?? sensorId;
            return await bc.UpdateMonitorLocation(areaId, monitoredLocationId, lat, lng);
        }
    }
}
