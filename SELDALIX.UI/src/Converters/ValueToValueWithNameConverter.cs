using System;
using System.Globalization;
using SELDALIX.UI.Resx;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    /// <summary>
    /// Puts the text of the AppResources key Name before the value: with Name DETAIL_MONITOR_ID,
    /// "M1" gives "MONITOR ID M1". A null value gives an empty string.
    /// </summary>
    public class ValueToValueWithNameConverter : IValueConverter
    {
        public string Name { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";
            return AppResources.ResourceManager.GetString(Name, AppResources.Culture) + " " + value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
