using SELDALIX.Core.Model;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// An area's floor plan and its stored gateways, under the monitored locations view; all
    /// behaviour comes from FloorPlanViewModel.
    /// </summary>
    public class FloorPlanWithDetailsViewModel : FloorPlanViewModel
    {
        static readonly string TAG = "FloorPlanWithDetailsViewModel";

        public FloorPlanWithDetailsViewModel(string areaId) : base(new DeviceInstallationDetails(areaId))
        {
            Log.Debug(TAG, ".ctor");
        }
    }
}
