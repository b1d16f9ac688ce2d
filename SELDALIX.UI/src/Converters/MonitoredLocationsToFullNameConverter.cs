using System;
using System.Globalization;
using SELDALIX.Core.Model.Monitor;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    /// <summary>
    /// A location's name followed by its device id, as the location list shows them: "Kitchen -
    /// D1", or only "Kitchen" without a device.
    /// </summary>
    public class MonitoredLocationsToFullNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mon = value as MonitoredLocation;
            if (mon == null)
                return "";
            return string.IsNullOrEmpty(mon.DeviceId) ? mon.Name : mon.Name + " - " + mon.DeviceId;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
