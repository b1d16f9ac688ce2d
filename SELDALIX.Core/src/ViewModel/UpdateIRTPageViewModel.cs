using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Scans the retrofit sensor whose monitor id is to be changed. The sensor must be assigned,
    /// the same check as for a removal (ValidateSensorId).
    /// </summary>
    public class UpdateIRTPageViewModel : RemoveAssetPageViewModel
    {
        static readonly string TAG = "UpdateIRTPageViewModel";

        public DeviceInstallationDetails DeviceDetails { get; private set; }

        public void Init(DeviceInstallationDetails deviceDetails)
        {
            DeviceDetails = deviceDetails;
        }

        public Asset GetAsset()
        {
            return Repository.Instance.GetAssetBySensorId(SensorId);
        }
    }
}
