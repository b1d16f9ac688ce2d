using System;
using System.Globalization;
using SELDALIX.Core.Model.Monitor;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    /// <summary>
    /// True, so the warning icon shows, when the location's sensor mode doesn't match.
    /// </summary>
    public class MonitoredLocationToMismatchWarningConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as MonitoredLocation)?.HasSensorModeMismatch ?? false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
