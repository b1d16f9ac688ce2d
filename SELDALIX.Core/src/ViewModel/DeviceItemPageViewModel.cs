using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// A device picked from the device list, shown on its floor plan; all behaviour comes from
    /// BaseFloorPlanViewModel.
    /// </summary>
    public class DeviceItemPageViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "DeviceItemPageViewModel";

        public DeviceItemPageViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }
    }
}
