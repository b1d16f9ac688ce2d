using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The installed asset and the one replacing it, which keeps everything but the new ids.
    /// </summary>
    public class ConfirmReplaceViewModel : BaseViewModel
    {
        static readonly string TAG = "ConfirmReplaceViewModel";

        private Asset _oldAsset;
        private Asset _newAsset;
        private string _details;

        /// <summary>
        /// A null newMonitorId keeps the old monitor id.
        /// </summary>
        public ConfirmReplaceViewModel(Asset oldAsset, string newSensorId, string newMonitorId) : base()
        {
            Log.Debug(TAG, ".ctor");
            _oldAsset = oldAsset;
            _newAsset = new Asset
            {
                SensorId = newSensorId,
                MonitorId = newMonitorId ?? oldAsset.MonitorId,
                MonitoredLocationName = oldAsset.MonitoredLocationName,
                OwningAreaId = oldAsset.OwningAreaId,
                DeviceVariant = oldAsset.DeviceVariant,
                Comment = oldAsset.Comment
            };
            _details = Repository.Instance.GetArea(oldAsset.OwningAreaId)?.Detail;
        }

        public Asset OldAsset { get { return _oldAsset; } }

        public Asset NewAsset { get { return _newAsset; } }

        public string Details { get { return _details; } }

        /// <summary>
        /// Queues the REPLACE of the old sensor by the new one for the next sync.
        /// </summary>
        public void ConfirmButtonClicked()
        {
            Log.Debug(TAG, ".ConfirmButtonClicked " + _oldAsset.SensorId + " -> " + _newAsset.SensorId);
            Repository.Instance.InsertReplacedAssetToSend(_oldAsset, _newAsset.SensorId);
        }
    }
}
