/*
 * A species with a name, a label and a quantity. Name and quantity go through the base class's
 * SetProperty, while label is a plain property.
 */
using SELDALIX.Core.ViewModel;

namespace SELDALIX.Core.Model
{
    public class Specie : BaseViewModel
    {
        private string _name;
        public string name {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
            }
        }
        public string label { get; set; }
        private int _quantity;
        public int quantity {
            get { return _quantity; }
            set { SetProperty(ref _quantity, value); }
        }
    }
}
