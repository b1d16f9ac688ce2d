using SELDALIX.Core.Model;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The area's floor plan or map while a gateway is being placed; all behaviour comes from
    /// FloorPlanViewModel.
    /// </summary>
    public class GatewayFloorPlanViewModel : FloorPlanViewModel
    {
        static readonly string TAG = "GatewayFloorPlanViewModel";

        public GatewayFloorPlanViewModel(DeviceInstallationDetails deviceDetails) : base(deviceDetails)
        {
            Log.Debug(TAG, ".ctor");
        }
    }
}
