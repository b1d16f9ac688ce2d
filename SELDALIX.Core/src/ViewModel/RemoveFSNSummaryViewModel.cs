/*
 * Sets two opposite flags for an FSN removal result. Passing wasError as true shows the error
 * state; the default false shows the OK state.
 */
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    public class RemoveFSNSummaryViewModel : BaseViewModel
    {
        private bool _showError;
        private bool _showOk;

        /// <summary>
        /// The early return keeps the success assignments from overwriting the error ones, so on
        /// leaving the constructor ShowError and ShowOk are always opposite.
        /// </summary>
        public RemoveFSNSummaryViewModel(bool wasError = false)
        {
            if (wasError)
            {
                ShowError = true;
                ShowOk = false;
                return;
            }
            ShowError = false;
            ShowOk = true;
        }

        public bool ShowError
        {
            get
            {
                return _showError;
            }
            set
            {
                SetProperty(ref _showError, value, "ShowError");
            }
        }

        public bool ShowOk
        {
            get
            {
                return _showOk;
            }
            set
            {
                SetProperty(ref _showOk, value, "ShowOk");
            }
        }
    }
}
