using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Last step of a gateway installation: shows where it goes and puts it into the local
    /// store and the send queue.
    /// </summary>
    public class ConfirmGatewayDeploymentViewModel : BaseViewModel
    {
        static readonly string TAG = "ConfirmGatewayDeploymentViewModel";

        private DeviceInstallationDetails _deviceDetails;
        private Area _area;

        public ConfirmGatewayDeploymentViewModel(DeviceInstallationDetails deviceDetails) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
            _area = string.IsNullOrEmpty(GatewayAreaId) ? null : Repository.Instance.GetArea(GatewayAreaId, true);
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public string GatewayAreaId { get { return _deviceDetails.AreaId; } }

        public string Details { get { return _area?.Detail; } }

        public string AreaAdress { get { return _area?.Address; } }

        /// <summary>
        /// Stores the gateway and queues its ADD for the next sync.
        /// </summary>
        public DeviceInstallationDetails BtnOKClicked()
        {
            Log.Debug(TAG, ".BtnOKClicked " + _deviceDetails.Gateway);
            Repository.Instance.InsertGateway(_deviceDetails.Gateway);
            Repository.Instance.InserDeviceToSend(_deviceDetails.Gateway, Operation.ADD);
            return _deviceDetails;
        }
    }
}
