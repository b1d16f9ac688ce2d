using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The FSN gateway to retrieve, its area and the position it is retrieved from; the page
    /// sends the retrieval itself.
    /// </summary>
    public class ConfirmFSNRemoveViewModel : BaseViewModel
    {
        static readonly string TAG = "ConfirmFSNRemoveViewModel";

        private Area _area;
        private DeviceInstallationDetails _deviceInfo;

        public ConfirmFSNRemoveViewModel(Gateway gateway, DeviceInstallationDetails gatewayToReplace) : base()
        {
            Log.Debug(TAG, ".ctor");
            _area = Repository.Instance.GetArea(gateway.OwningAreaId);
            _deviceInfo = gatewayToReplace;
        }

        public Area Area { get { return _area; } }

        public DeviceInstallationDetails DeviceInfo { get { return _deviceInfo; } }

        public string BreadCrumb { get { return _area?.BreadCrumb ?? ""; } }
    }
}
