using SELDALIX.Core.Model;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Carries the id of the gateway just queued into the summary screen.
    /// </summary>
    public class AddGatewaySummaryViewModel : BaseViewModel
    {
        static readonly string TAG = "AddGatewaySummaryViewModel";

        private DeviceInstallationDetails _deviceDetails;

        public AddGatewaySummaryViewModel(DeviceInstallationDetails deviceDetails) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public string GatewayId { get { return _deviceDetails.Gateway?.GatewayId; } }
    }
}
