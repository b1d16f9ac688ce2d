/*
 * Decides whether alert buttons are shown for an Issue. It returns true except when the issue's
 * first alert is named sensorpoweredonnotinstalled, ignoring case.
 */
using System;
using System.Globalization;
using SELDALIX.Core.Model;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    public class ShouldShowAlertButtonsConverter : BindableObject, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is Issue)
            {
                // Only Alerts[0] is examined. Example: a null or empty list, or an empty first
                // name, gives true. A first alert named SensorPoweredOnNotInstalled gives false.
                return(!((value as Issue)?.Alerts?.Count > 0) || string.IsNullOrEmpty((value as Issue)?.Alerts[0].name) ||
                       !((value as Issue)?.Alerts[0].name.ToLower() == "sensorpoweredonnotinstalled"));
            }

            // Null and non-Issue values also show the buttons.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
