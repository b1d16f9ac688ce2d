/*
 * Produces a location-name caption, prefixed with the localized location-name label, from either
 * an AssetToSend or a SendAssetResult. Any other value, including null, gives an empty string.
 */
using System;
using System.Globalization;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Persistence;
using FreshMvvm;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    public class MonitoredLocationNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is AssetToSend) {
                return AppResources.LOCATION_NAME + " " + ((AssetToSend)value).MonitoredLocationName;
            }
            else if (value is SendAssetResult)
            {
                var ser = value as SendAssetResult;
                // A SendAssetResult carries no location name itself. The matching AssetToSend is
                // fetched from the repository by sensor id and operation, and its name is used.
                var assetToSend = Repository.Instance.GetAssetToSendBySensorId(ser.SensorId, ser.Operation);
                return AppResources.LOCATION_NAME + " " + assetToSend.MonitoredLocationName;
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
