using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// A Checkbox in an exclusive group: a tap checks it (it never unchecks), and checking one
    /// unchecks the others. GetListID is the id given with the group.
    /// </summary>
    public class RadioButton : Checkbox
    {
        private ObservableCollection<RadioButton> group;

        public int? GetListID { get; private set; }

        public RadioButton()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => {
                if (IsEnabled)
                    Checked = true;
            };
            GestureRecognizers.Clear();
            GestureRecognizers.Add(tap);
        }

        public void SetGroup(ObservableCollection<RadioButton> group, int id)
        {
            this.group = group;
            GetListID = id;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == CheckedProperty.PropertyName && Checked && group != null) {
                foreach (var other in group.Where(x => x != this && x.Checked))
                    other.Checked = false;
            }
        }
    }
}
