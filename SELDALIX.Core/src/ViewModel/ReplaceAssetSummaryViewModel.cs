/*
 * Has no state or behavior beyond a parameterless constructor.
 */
namespace SELDALIX.Core.ViewModel
{
    public class ReplaceAssetSummaryViewModel
    {
        public ReplaceAssetSummaryViewModel()
        {
        }
    }
}
