using SELDALIX.Core.Model;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Carries the ids of the device just queued into the summary screen; the queueing itself
    /// was done by ConfirmDeviceDeploymentViewModel.
    /// </summary>
    public class AddAssetSummaryViewModel : BaseViewModel
    {
        static readonly string TAG = "AddAssetSummaryViewModel";

        private DeviceInstallationDetails _deviceDetails;

        public AddAssetSummaryViewModel(DeviceInstallationDetails deviceDetails) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public string SensorId { get { return _deviceDetails.Asset?.SensorId; } }

        public string MonitorId { get { return _deviceDetails.Asset?.MonitorId; } }
    }
}
