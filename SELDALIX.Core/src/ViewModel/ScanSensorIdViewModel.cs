using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    public class ScanSensorIdViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "ScanSensorIdViewModel";
        Area _rootArea;

        DeviceInstallationDetails _deviceDetails;

        public ScanSensorIdViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }

        /// <summary>
        /// Empty until Init has run, and also empty when the owning area was not found.
        /// </summary>
        public string BreadCrumb { get { return _rootArea?.BreadCrumb ?? ""; } }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        /// <summary>
        /// Sets the scanned SensorId on the asset, returns finished DeviceDetails
        /// </summary>
        /// <returns></returns>
        public DeviceInstallationDetails BtnOKClicked()
        {
            // Init must run first; DeviceDetails and its Asset must both be non-null here.
            DeviceDetails.Asset.SensorId = SensorId;
            return DeviceDetails;
        }

        /// <summary>
        /// Initializes this VM with DeviceDetails from last VM
        /// </summary>
        /// <param name="deviceDetails"></param>
        public void Init(DeviceInstallationDetails deviceDetails)
        {
            _deviceDetails = deviceDetails;
            // Requires deviceDetails.Asset to be set, because its OwningAreaId selects the area
            // for the breadcrumb.
            _rootArea = Repository.Instance.GetArea(DeviceDetails.Asset.OwningAreaId);
        }
        
        /// <summary>
        /// Checks for duplicates in DB
        /// </summary>
        /// <param name="id"></param>
        /// <param name="duplicate"></param>
        /// <returns></returns>
        public bool Validation(string id, out Asset duplicate)
        {
            // True means no stored asset uses this ID. False means the existing asset is returned
            // in duplicate so the caller can report it.
            duplicate = Repository.Instance.GetAssetBySensorId(id);
            if(duplicate != null)
            {
                return false;
            }
            return true;
        }

    }

}
