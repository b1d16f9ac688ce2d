/*
 * Floor-plan view model for replacing an asset; it only logs its creation.
 */
using SELDALIX.Core.Model;

namespace SELDALIX.Core.ViewModel
{
    public class ReplaceAssetFloorPlanViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "ReplaceAssetFloorPlanViewModel";

        public ReplaceAssetFloorPlanViewModel() : base()
        {
            Util.Log.Debug(TAG, ".ctor");
        }
    }
}
