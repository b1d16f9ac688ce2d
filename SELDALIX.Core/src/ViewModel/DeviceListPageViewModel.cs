using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Comparers;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The devices of one area as list rows: its assets by monitored location name (numbers
    /// first), then its gateways.
    /// </summary>
    public class DeviceListPageViewModel : BaseViewModel
    {
        static readonly string TAG = "DeviceListPageViewModel";

        private string _breadCrumb;
        private List<object> _deviceItems;
        private object _selectedListItem;

        public DeviceListPageViewModel(string areaId) : base()
        {
            Log.Debug(TAG, ".ctor");
            // Passes true because Assets and Gateways are read below; a missing area yields an
            // empty list, not an exception.
            var area = Repository.Instance.GetArea(areaId, true);
            // Null names sort as empty strings, so the comparer never receives null.
            var assets = (area?.Assets ?? new List<Asset>()).OrderBy(x => x.MonitoredLocationName ?? "", new AssetNumericThenLetterComparer());
            // Gateways follow the sorted assets in the order the area returns them; the list mixes
            // both types, hence object.
            DeviceItems = assets.Cast<object>().Concat(area?.Gateways ?? new List<Gateway>()).ToList();
        }

        public string BreadCrumb
        {
            get { return _breadCrumb; }
            set { SetProperty(ref _breadCrumb, value); }
        }

        public List<object> DeviceItems
        {
            get { return _deviceItems; }
            set { SetProperty(ref _deviceItems, value); }
        }

        public object SelectedListItem
        {
            get { return _selectedListItem; }
            set { SetProperty(ref _selectedListItem, value); }
        }
    }
}
