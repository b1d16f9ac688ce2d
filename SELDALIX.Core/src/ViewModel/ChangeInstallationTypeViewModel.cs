using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The device types that may be installed in the area, and whether the device takes a new
    /// monitored location or an existing one.
    /// </summary>
    public class ChangeInstallationTypeViewModel : BaseViewModel
    {
        static readonly string TAG = "ChangeInstallationTypeViewModel";

        private DeviceInstallationDetails _deviceDetails;
        private List<DeviceAssetType> _deviceAssetTypes;
        private int _installationModeIndex;

        /// <summary>
        /// Types denied in the area's country are left out, and so is the gateway unless
        /// includeGateway is set.
        /// </summary>
        public ChangeInstallationTypeViewModel(DeviceInstallationDetails deviceDetails, bool includeGateway = true) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
            // The country is kept on the site below the customer, so the area tree is climbed to it.
            var area = Repository.Instance.GetArea(deviceDetails.AreaId);
            while (area != null && string.IsNullOrEmpty(area.Country) && area.ParentAreaId != null)
                area = Repository.Instance.GetArea(area.ParentAreaId);
            var country = area?.Country;
            _deviceAssetTypes = Repository.Instance.GetDeviceAssetTypes()
                .Where(x => (includeGateway || x.ID != "Gateway") && (string.IsNullOrEmpty(country) || !x.CountryDenyList.Contains(country)))
                .ToList();
            _installationModeIndex = InstallationModes.IndexOf(deviceDetails.InstallationMode) == 1 ? 1 : 0;
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public IEnumerable<DeviceAssetType> DeviceAssetTypes { get { return _deviceAssetTypes; } }

        public IList<InstallationMode> InstallationModes { get; } = new List<InstallationMode> { InstallationMode.New, InstallationMode.Existing };

        public int InstallationModeIndex
        {
            get { return _installationModeIndex; }
            set
            {
                if (SetProperty(ref _installationModeIndex, value))
                {
                    RaisePropertyChanged(nameof(NewLocationMode));
                    RaisePropertyChanged(nameof(ExistingLocationMode));
                }
            }
        }

        /// <summary>
        /// The two modes exclude each other: checking one unchecks the other.
        /// </summary>
        public bool NewLocationMode
        {
            get { return _installationModeIndex == 0; }
            set { InstallationModeIndex = value ? 0 : 1; }
        }

        public bool ExistingLocationMode
        {
            get { return _installationModeIndex == 1; }
            set { InstallationModeIndex = value ? 1 : 0; }
        }
    }
}
