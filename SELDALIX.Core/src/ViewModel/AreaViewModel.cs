using SELDALIX.Core.Model;

// In SELDALIX.Core, not .ViewModel: the area list page names it without that namespace.
namespace SELDALIX.Core
{
    /// <summary>
    /// One row of the area list: the area a tap drills down into.
    /// </summary>
    public class AreaViewModel
    {
        public AreaViewModel(Area area)
        {
            DrillDownArea = area;
        }

        public Area DrillDownArea { get; }
    }
}
