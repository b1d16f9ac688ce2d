/*
 * DatePicker with one extra bindable flag, DoneButton, which is false by default; the class only
 * stores it, so any effect comes from code that reads the property.
 */
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    public class DatePickerDone : DatePicker
    {
        public static readonly BindableProperty DoneButtonProperty = BindableProperty.Create(nameof(DoneButton), typeof(bool), typeof(DatePickerDone), false);
        public bool DoneButton
        {
            get
            {
                return  (bool)GetValue(DoneButtonProperty);
        }
            set
            {
                SetValue(DoneButtonProperty, value);
            }
        }

        public DatePickerDone()
        {
        }
    }
}
