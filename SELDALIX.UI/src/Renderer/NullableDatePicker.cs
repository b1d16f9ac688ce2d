using System;
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    /// <summary>
    /// A DatePicker whose value stays null until a date is picked; picking sets NullableDate, and
    /// setting NullableDate moves the picker to that date.
    /// </summary>
    public class NullableDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(NullableDatePicker), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => {
                if (newValue != null)
                    ((NullableDatePicker)bindable).Date = (DateTime)newValue;
            });

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == DateProperty.PropertyName)
                NullableDate = Date;
        }
    }
}
