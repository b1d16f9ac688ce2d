using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Holds the scanned monitor id of a device being installed and checks it is not in use.
    /// </summary>
    public class BaseScanMonitorIdViewModel : BaseViewModel
    {
        protected DeviceInstallationDetails _deviceDetails;

        string _scanId = string.Empty;
        public string ScanId
        {
            get => _scanId;
            set => SetProperty(ref _scanId, value);
        }

        public BaseScanMonitorIdViewModel() : base()
        {
        }

        public void Init(DeviceInstallationDetails deviceDetails)
        {
            _deviceDetails = deviceDetails;
        }

        /// <summary>
        /// False with the asset already holding the id: the monitor id for a device with two
        /// barcodes, the sensor id otherwise.
        /// </summary>
        public bool XignalValidation(string id, out Asset duplicate)
        {
            duplicate = _deviceDetails?.BarcodesCount == 2
                ? Repository.Instance.GetAssetByMonitorId(id)
                : Repository.Instance.GetAssetBySensorId(id);
            return duplicate == null;
        }

        public DeviceInstallationDetails BtnOKClicked()
        {
            if (_deviceDetails.BarcodesCount == 2)
                _deviceDetails.Asset.MonitorId = ScanId;
            else
                _deviceDetails.Asset.SensorId = ScanId;
            return _deviceDetails;
        }
    }
}
