using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// What the FSN map page shows: the GPS search, the position found, or the error, each in
    /// an installing and a removing (FSN) form.
    /// </summary>
    public enum MapPageState
    {
        Loading,
        LoadingFSN,
        Searching,
        Found,
        FoundFSN,
        Error,
        ErrorFSN
    }

    /// <summary>
    /// State of the FSN map page; the page finds the position itself.
    /// </summary>
    public class MapPageViewModel : BaseViewModel
    {
        static readonly string TAG = "MapPageViewModel";

        private MapPageState _pageState;
        private string _searchingProgressMessage;
        private string _areaName;

        public MapPageViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }

        public MapPageState PageState
        {
            get { return _pageState; }
            set { SetProperty(ref _pageState, value); }
        }

        public string SearchingProgressMessage
        {
            get { return _searchingProgressMessage; }
            set { SetProperty(ref _searchingProgressMessage, value); }
        }

        /// <summary>
        /// The name the technician types for the FSN's new area.
        /// </summary>
        public string AreaName
        {
            get { return _areaName; }
            set { SetProperty(ref _areaName, value); }
        }
    }
}
