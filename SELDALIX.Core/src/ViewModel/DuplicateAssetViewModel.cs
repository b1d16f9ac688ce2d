using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The asset already holding a scanned id, shown on its floor plan; all behaviour comes
    /// from BaseFloorPlanViewModel.
    /// </summary>
    public class DuplicateAssetViewModel : BaseFloorPlanViewModel
    {
        static readonly string TAG = "DuplicateAssetViewModel";

        public DuplicateAssetViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }
    }
}
