/*
 * Declares a view model with no state or behavior beyond BaseViewModel.
 */
namespace SELDALIX.Core.ViewModel
{
    public class SurveySensorMessagePopupViewModel : BaseViewModel
    {
        public SurveySensorMessagePopupViewModel()
        {
        }
    }
}
