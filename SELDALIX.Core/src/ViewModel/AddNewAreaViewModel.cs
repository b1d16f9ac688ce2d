using System.Linq;
using SELDALIX.Core.Model;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// A new area under a parent, filled in by the page's fields.
    /// </summary>
    public class AddNewAreaViewModel : BaseViewModel
    {
        static readonly string TAG = "AddNewAreaViewModel";

        public AddNewAreaViewModel(string parentId)
        {
            NewArea = new AreaToSend { ParentId = parentId };
        }

        public AreaToSend NewArea { get; }

        string _breadCrumb;
        public string BreadCrumb
        {
            get => _breadCrumb;
            set => SetProperty(ref _breadCrumb, value);
        }

        bool _buttonEnabled;
        public bool ButtonEnabled
        {
            get => _buttonEnabled;
            set => SetProperty(ref _buttonEnabled, value);
        }

        /// <summary>
        /// The area can be created with a name and a type. The address is all or nothing: once
        /// any address field has text, city, state, zip code, country and address line 1 are
        /// all needed (line 2 stays optional).
        /// </summary>
        public void EnableAddArea()
        {
            var required = new[] { NewArea.City, NewArea.State, NewArea.ZipCode, NewArea.Country, NewArea.Address1 };
            bool anyAddress = !string.IsNullOrEmpty(NewArea.Address2) || required.Any(f => !string.IsNullOrEmpty(f));
            ButtonEnabled = !string.IsNullOrEmpty(NewArea.Name) && NewArea.Type != null
                && (!anyAddress || required.All(f => !string.IsNullOrEmpty(f)));
        }
    }
}
