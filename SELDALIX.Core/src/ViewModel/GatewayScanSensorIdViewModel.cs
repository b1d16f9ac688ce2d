using System.Text.RegularExpressions;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Holds the scanned gateway id of a gateway being installed and checks it.
    /// </summary>
    public class GatewayScanSensorIdViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "GatewayScanSensorIdViewModel";

        private DeviceInstallationDetails _deviceDetails;

        public GatewayScanSensorIdViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }

        public void Init(DeviceInstallationDetails deviceDetails)
        {
            _deviceDetails = deviceDetails;
            isGateway = true;
        }

        /// <summary>
        /// False for an empty id or one not in the gateway barcode format (gatewayFound null),
        /// and false with the stored gateway when the id is already in use.
        /// </summary>
        public bool Validation(string gatewayId, out Gateway gatewayFound)
        {
            gatewayFound = null;
            var format = Repository.Instance.GetDeviceAssetType("Gateway")?.BarcodeIdFormat ?? "";
            if (string.IsNullOrEmpty(gatewayId) || !Regex.IsMatch(gatewayId, format, RegexOptions.IgnoreCase))
            {
                Log.Debug(TAG, "Validation: invalid gateway id " + gatewayId);
                return false;
            }
            gatewayFound = Repository.Instance.GetGatewayByGatewayId(gatewayId);
            return gatewayFound == null;
        }

        /// <summary>
        /// Sets the scanned id on the gateway; Init must have run.
        /// </summary>
        public DeviceInstallationDetails BtnOKClicked()
        {
            _deviceDetails.Gateway.GatewayId = GatewayId;
            return _deviceDetails;
        }
    }
}
