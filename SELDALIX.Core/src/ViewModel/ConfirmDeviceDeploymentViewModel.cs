using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Last step of an installation: names the monitored location and puts the device into the
    /// local store and the send queue.
    /// </summary>
    public class ConfirmDeviceDeploymentViewModel : BaseViewModel
    {
        static readonly string TAG = "ConfirmDeviceDeploymentViewModel";

        private DeviceInstallationDetails _deviceDetails;
        private Area _area;
        private string _monitoredLocationName;

        /// <summary>
        /// The proposed name is the existing monitored location's, else the number after the
        /// highest numeric name in the area (e.g. "1", "2", "A" give "3").
        /// </summary>
        public ConfirmDeviceDeploymentViewModel(DeviceInstallationDetails deviceDetails) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
            _area = Repository.Instance.GetArea(AssetAreaId, true);
            int highest = _area?.Assets.Select(x => int.TryParse(x.MonitoredLocationName, out int n) ? n : 0).DefaultIfEmpty(0).Max() ?? 0;
            _monitoredLocationName = deviceDetails.MonitoredLocation?.Name ?? (highest + 1).ToString();
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public string AssetAreaId { get { return _deviceDetails.Asset?.OwningAreaId ?? _deviceDetails.AreaId; } }

        public string Details { get { return _area?.Detail; } }

        public string MonitoredLocationName
        {
            get { return _monitoredLocationName; }
            set { SetProperty(ref _monitoredLocationName, value); }
        }

        /// <summary>
        /// Stores the asset under the chosen name and queues its ADD for the next sync.
        /// </summary>
        public DeviceInstallationDetails AddDeviceToSyncQueue()
        {
            var asset = _deviceDetails.Asset;
            asset.MonitoredLocationName = MonitoredLocationName;
            asset.InstallationMode = _deviceDetails.InstallationMode;
            // The FSN type choice changes only the details' variant.
            asset.DeviceVariant = _deviceDetails.DeviceVariant;
            Log.Debug(TAG, ".AddDeviceToSyncQueue " + asset);
            Repository.Instance.InsertAsset(asset);
            Repository.Instance.InserDeviceToSend(asset, Operation.ADD);
            return _deviceDetails;
        }
    }
}
