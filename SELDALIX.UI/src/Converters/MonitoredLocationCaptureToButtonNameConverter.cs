/*
 * Produces a button caption for a monitored-location message: the label of its first action, or an
 * empty string when the action list is null or empty. Two public helpers classify messages by
 * device variant and by trigger fields, and converting back throws.
 */
using SELDALIX.Core.Model.Monitor;
using System;
using System.Globalization;
using Xamarin.Forms;
namespace SELDALIX.UI.Converters
{
    public class MonitoredLocationCaptureToButtonNameConverter : IValueConverter
    {
        public Boolean isSnapTrapDevice(MonitoredLocationMessage message)
        {
            // The match is a case-sensitive substring search, so any variant containing either
            // name counts; a null variant gives false.
            return (message.DeviceVariant != null && (message.DeviceVariant.Contains("SnapTrapRat") || message.DeviceVariant.Contains("SnapTrapMouse")));
        }

        public Boolean isTriggeredMessage(MonitoredLocationMessage message)
        {
            // A null False_Positive counts as false, which leaves the Message_Type and
            // BCS_Device_Type pair to decide.
            return ((message.False_Positive ?? false) || (message.Message_Type == 8 && message.BCS_Device_Type == 1));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var message = (MonitoredLocationMessage)value;
            if (message.Actions != null && message.Actions.Count > 0)
                return message.Actions[0].label;

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
