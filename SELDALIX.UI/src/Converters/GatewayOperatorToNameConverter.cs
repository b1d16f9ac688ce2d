/*
 * Maps a gateway Operation value to localized error-detail text from AppResources. Add, Remove,
 * Replace and Redeploy each have their own text, and any other value falls back to the
 * unknown-operation text. The binding is one-way: ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using SELDALIX.Core.Model.Enums;
using SELDALIX.UI.Resx;
namespace SELDALIX.UI.Converters
{
    public class GatewayOperatorToNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing requires value to be an Operation, and a null value cannot be unboxed.
            switch ((Operation)value)
            {
                case Operation.Add:
                    return AppResources.ERRORDETAILS_ADDED_GATEWAY;
                case Operation.Remove:
                    return AppResources.ERRORDETAILS_REMOVED_GATEWAY;
                case Operation.Replace:
                    return AppResources.ERRORDETAILS_REPLACED_GATEWAY;
                case Operation.Redeploy:
                    return AppResources.ERRORDETAILS_REDEPLOYED_GATEWAY;
                default:
                    return AppResources.ERRORDETAILS_UNKNOWN_OPERATION;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
