using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// An area's floor plan (or map, for an exterior area) with the devices already placed on
    /// it, while a new device is being placed.
    /// </summary>
    public class FloorPlanViewModel : BaseViewModel
    {
        static readonly string TAG = "FloorPlanViewModel";

        private DeviceInstallationDetails _deviceDetails;
        private Area _rootArea;
        private bool _buttonEnabled;

        public FloorPlanViewModel(DeviceInstallationDetails deviceDetails) : base()
        {
            Log.Debug(TAG, ".ctor");
            _deviceDetails = deviceDetails;
            UpdatePreviewAssets();
            floorPlan = string.IsNullOrEmpty(_rootArea?.FloorPlanId) ? null : Repository.Instance.GetFloorPlan(_rootArea.FloorPlanId);
        }

        public DeviceInstallationDetails DeviceDetails { get { return _deviceDetails; } }

        public string AreaId { get { return _deviceDetails.AreaId; } }

        public string CustomerId { get { return _rootArea?.CustomerId; } }

        public string BreadCrumb { get { return _rootArea?.BreadCrumb ?? ""; } }

        public bool IsMapArea { get { return _rootArea?.AreaType == "EXTERIOR"; } }

        public bool ButtonEnabled
        {
            get { return _buttonEnabled; }
            set { SetProperty(ref _buttonEnabled, value); }
        }

        public FloorPlan floorPlan { get; private set; }

        /// <summary>
        /// The stored image file of the floor plan once downloaded, else the bundled placeholder.
        /// </summary>
        public string FloorPlanPath { get { return floorPlan != null && floorPlan.IsDownloaded ? floorPlan.ImagePath : "SELDALIX.UI.Images.floorplan.png"; } }

        public MonitoredLocation MonitoredLocation { get { return _deviceDetails.MonitoredLocation; } }

        public List<Asset> AreaAssets { get; private set; }

        public List<Gateway> AreaGateways { get; private set; }

        public IEnumerable<MessageSurvey> Messages { get; private set; }

        /// <summary>
        /// Reloads the area with the devices stored in it, including those still queued.
        /// </summary>
        public void UpdatePreviewAssets()
        {
            _rootArea = Repository.Instance.GetArea(AreaId, true);
            AreaAssets = _rootArea?.Assets ?? new List<Asset>();
            AreaGateways = _rootArea?.Gateways ?? new List<Gateway>();
        }

        /// <summary>
        /// The signal messages already taken in the survey.
        /// </summary>
        public void LoadSurveyData(Survey survey)
        {
            Messages = Repository.Instance.GetMessages().Where(x => x.SurveyId == survey.Id).ToList();
        }

        public Task<AreaAddress> GetArea(string customerId, string areaId)
        {
            return FreshIOC.Container.Resolve<IBackendConnector>().GetArea(customerId, areaId);
        }

        public Task<List<MonitoredLocation>> GetMonitors(string areaId)
        {
            return FreshIOC.Container.Resolve<IBackendConnector>().GetMonitoredLocations(areaId, "");
        }
    }
}
