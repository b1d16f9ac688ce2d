/*
 * Picks the embedded monitor image for a MonitoredLocation. Inactive locations get
 * monitorInactive, and all others get an image named after their upper-cased AggregatedStatus.
 */
using System;
using System.Globalization;
using SELDALIX.Core.Model.Monitor;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    class MonitoredLocationsToActiveStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mon = (MonitoredLocation)value;

            if (mon != null && !mon.Active)
                return ImageSource.FromResource($"SELDALIX.UI.Images.monitorInactive.png");

            // Example: AggregatedStatus "ok" gives SELDALIX.UI.Images.monitorOK.png. A null value
            // makes the whole null-conditional expression null, giving monitor.png.
            return ImageSource.FromResource($"SELDALIX.UI.Images.monitor{mon?.AggregatedStatus.ToUpper() }.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
