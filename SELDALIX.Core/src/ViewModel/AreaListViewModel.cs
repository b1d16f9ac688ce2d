using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The customers (no parent) or the areas under a parent, by name.
    /// </summary>
    public class AreaListViewModel : BaseViewModel
    {
        static readonly string TAG = "AreaListViewModel";

        public AreaListViewModel(string parentId)
        {
            IdParent = parentId;
        }

        public string IdParent { get; }

        bool _isAreaPage;
        public bool IsAreaPage
        {
            get => _isAreaPage;
            set => SetProperty(ref _isAreaPage, value);
        }

        List<AreaViewModel> _areas;
        public List<AreaViewModel> Areas
        {
            get => _areas;
            private set => SetProperty(ref _areas, value);
        }

        public void Refresh(string parentId)
        {
            // Loads for the given parentId, not IdParent; ToList always makes a new instance, so
            // PropertyChanged fires on every call.
            Areas = Repository.Instance.GetAreas(parentId).Select(area => new AreaViewModel(area)).ToList();
        }
    }
}
