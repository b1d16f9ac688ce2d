namespace SELDALIX.Core.ViewModel
{
    public class SyncPageViewModel : BaseViewModel
    {
        static readonly string TAG = "SyncPageViewModel";

        bool _showOutdatedEndpoint;
        /// <summary>
        /// Set by the connector when the backend no longer supports this app's API (410).
        /// </summary>
        public bool ShowOutdatedEndpoint
        {
            get => _showOutdatedEndpoint;
            set => SetProperty(ref _showOutdatedEndpoint, value);
        }
    }
}
