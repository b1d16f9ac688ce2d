using System;
using System.Globalization;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Model.Comm;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    /// <summary>
    /// Only assets whose DeviceType is exactly "RalsarexSensor" are labelled as a transceiver.
    /// Everything else is labelled as an asset, and both labels end with the sensor id. A null
    /// value throws.
    /// </summary>
    public class SendAssetResultTransceiverToNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SendAssetResult sendAssetResult = (SendAssetResult)value;
            return sendAssetResult.DeviceType == "RalsarexSensor" ? AppResources.ERRORDETAILS_TRANSCEIVER + " " + sendAssetResult.SensorId : AppResources.DETAILS_ASSET +" "+ sendAssetResult.SensorId;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
