/*
 * Turns one MonitoredLocationMessage into either a display label or an icon file name, and the
 * binding parameter chooses which one comes back. Convert fills a
 * MonitoredLocationMessageDescription with both values and picks a branch by BCS_Device_Type.
 * Device type 2 switches on State. Device type 3 takes the message's own Label and picks only the
 * icon by ActivityType. Every other device type switches on Message_Type, with the three helper
 * predicates feeding those branches. A test-mode suffix is then added to the label. ConvertBack is
 * not supported.
 */
using System;
using System.Globalization;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    public class MonitoredLocationMessageToNameConverter : IValueConverter
    {
        /// <summary>
        /// True when BCS_Sensor_Mode is 2. It tells a button-press reset from a plain reset, and it
        /// decides whether a type 9 message gets any label or icon at all.
        /// </summary>
        public bool isSnapTrapRearmed(MonitoredLocationMessage message)
        {
            return message.BCS_Sensor_Mode == 2;
        }
        /// <summary>
        /// A message counts as triggered when False_Positive is true, or when it is message type 8
        /// from device type 1. The State 2 branch and the message type 2, 7 and 8 branches all test
        /// this first.
        /// </summary>
        public bool isTriggeredMessage(MonitoredLocationMessage message)
        {
            return (message.False_Positive == true || (message.Message_Type == 8 && message.BCS_Device_Type == 1));
        }
        /// <summary>
        /// Matches by substring, so any variant text containing SnapTrapRat or SnapTrapMouse
        /// qualifies. A null DeviceVariant gives false.
        /// </summary>
        public bool isSnapTrapDevice(MonitoredLocationMessage message)
        {
            return message.DeviceVariant != null && (message.DeviceVariant.Contains("SnapTrapRat") || message.DeviceVariant.Contains("SnapTrapMouse"));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Direct cast, so the bound value must be a MonitoredLocationMessage.
            MonitoredLocationMessage monitoredLocationMessage = (MonitoredLocationMessage)value;

            int param = 0;
            // A parameter of 1 asks for the icon. Any other number, or text that does not parse,
            // leaves param at 0, so the label is returned. ToString is called on the parameter, so
            // it must be non-null.
            Int32.TryParse(parameter.ToString(), out param);

            MonitoredLocationMessageDescription messageDesc = new MonitoredLocationMessageDescription();
            // Device type 2 is driven by State. Example: State 2 with False_Positive true shows
            // the snapped-empty label with triggered.png, and State 2 otherwise shows the snapped
            // label with snapped.png.
            if (monitoredLocationMessage.BCS_Device_Type == 2)
                switch (monitoredLocationMessage.State)
                {
                    case 0:
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SNAPPEDEMPTY;
                        messageDesc.MessageIcon = "triggered.png";
                        break;
                    case 1:
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_LIVE;
                        messageDesc.MessageIcon = "normal.png";
                        break;
                    case 2:
                        if (isTriggeredMessage(monitoredLocationMessage))
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SNAPPEDEMPTY;
                            messageDesc.MessageIcon = "triggered.png";
                        }
                        else
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SNAPPED;
                            messageDesc.MessageIcon = "snapped.png";
                        }
                        break;
                    case 3:
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_ABNORMAL;
                        messageDesc.MessageIcon = "abnormal.png";
                        break;

                    case 4:
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_MONITOR_MOVED;
                        messageDesc.MessageIcon = "moved.png";
                        break;

                    case 7:
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_MONITOR_ERROR;
                        messageDesc.MessageIcon = "error.png";
                        break;

                    // States 5, 6 and anything above 7 land here, and the label text shows the
                    // Message_Type value.
                    default:
                        messageDesc.MessageLabel = "Unknown message type: " + monitoredLocationMessage.Message_Type.ToString();
                        messageDesc.MessageIcon = "unknown.png";
                        break;
                }
            else if (monitoredLocationMessage.BCS_Device_Type == 3) // Bait Station messages
            {
                // For bait stations the label is passed through unchanged from the message.
                // ActivityType 5 and 7 share triggered.png, and 4, 6 and any other value give
                // unknown.png.
                messageDesc.MessageLabel = monitoredLocationMessage.Label;
                switch (monitoredLocationMessage.ActivityType)
                {
                    case 0:
                        messageDesc.MessageIcon = "hearbeat.png";
                        break;
                    case 1:
                        messageDesc.MessageIcon = "ignore.png";
                        break;
                    case 2:
                        messageDesc.MessageIcon = "poweredup.png";
                        break;
                    case 3:
                        messageDesc.MessageIcon = "capture.png";
                        break;
                    case 5:
                        messageDesc.MessageIcon = "triggered.png";
                        break;
                    case 7:
                        messageDesc.MessageIcon = "triggered.png";
                        break;
                    default:
                        messageDesc.MessageIcon = "unknown.png";
                        break;
                }
            }
            else
                switch (monitoredLocationMessage.Message_Type)
                {
                    // Message type 1 always uses test_mode.png. Only the label varies with sensor
                    // mode 2.
                    case 1: // RESET
                        if (isSnapTrapRearmed(monitoredLocationMessage))
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_BUTTON_PRESSED;
                        else
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_RESET;
                        messageDesc.MessageIcon = "test_mode.png";
                        break;
                    case 3: // TAMPER
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_MONITOR_MOVED;
                        messageDesc.MessageIcon = "moved.png";
                        break;
                    case 4: // NORMAL
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_HEARTBEAT;
                        messageDesc.MessageIcon = "hearbeat.png";
                        break;
                    case 5: // HUB CONNECTED
                        // Probe_Connected selects the label and the icon together, so they always
                        // agree.
                        messageDesc.MessageLabel = monitoredLocationMessage.Probe_Connected ? AppResources.MONITORED_LOCATION_PROBE_RECONNECTED : AppResources.MONITORED_LOCATION_PROBE_DISCONNECTED;
                        messageDesc.MessageIcon = monitoredLocationMessage.Probe_Connected ? "normal.png" : "probe_disconnected.png";
                        break;
                    case 6: // SLEEP
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SLEEP;
                        messageDesc.MessageIcon = "sleep.png";
                        break;
                    // Types 2 and 7 share one branch. The triggered test runs before the snap-trap
                    // test, so a snap-trap false positive shows the false-alert label, not the
                    // snapped one. Under type 8 the same test leads to the triggered label
                    // instead.
                    case 2: // CAPTURE
                    case 7:
                        if (isTriggeredMessage(monitoredLocationMessage))
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_FALSEALERT;
                            messageDesc.MessageIcon = "triggered.png";
                        }
                        else if (isSnapTrapDevice(monitoredLocationMessage))
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SNAPPED;
                            messageDesc.MessageIcon = "snapped.png";
                        }
                        else
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_CAPTURE;
                            messageDesc.MessageIcon = "capture.png";
                        }
                        break;
                    case 8: // TRIGGERED
                        // Type 8 from device type 1 always passes isTriggeredMessage. Only type 8
                        // messages from other device types without False_Positive can reach the
                        // snap-trap or capture branches.
                        if (isTriggeredMessage(monitoredLocationMessage))
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_TRIGGERED;
                            messageDesc.MessageIcon = "triggered.png";
                        }
                        else if (isSnapTrapDevice(monitoredLocationMessage))
                        {

                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SNAPPED;
                            messageDesc.MessageIcon = "snapped.png";
                        }
                        else
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_CAPTURE;
                            messageDesc.MessageIcon = "capture.png";
                        }
                        break;
                    case 9: // REARMED
                        // When sensor mode is not 2, neither field is set. The description keeps
                        // whatever a new MonitoredLocationMessageDescription starts with.
                        if (isSnapTrapRearmed(monitoredLocationMessage))
                        {
                            messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_REARMED;
                            messageDesc.MessageIcon = "test_mode.png";
                        }
                        break;
                    case 19: // RECOVERY FROM SENSOR FTS
                        messageDesc.MessageLabel = AppResources.MONITORED_LOCATION_SENSORFTS_RECOVERY;
                        // Sensor FTS recovery gets an empty icon name, not an image file.
                        messageDesc.MessageIcon = "";
                        break;
                    default:
                        messageDesc.MessageLabel = "Unknown message type: " + monitoredLocationMessage.Message_Type.ToString();
                        messageDesc.MessageIcon = "unknown.png";
                        break;
                }

            // The suffix applies only to device type 1 messages in test mode that are not type 1
            // resets. Example: a type 4 heartbeat in test mode gets the heartbeat label, a space,
            // then the test-mode text. It changes only the label, never the icon.
            messageDesc.MessageLabel += (monitoredLocationMessage.Test_Mode && monitoredLocationMessage.BCS_Device_Type == 1 && monitoredLocationMessage.Message_Type != 1) ? string.Format(" {0}", AppResources.MONITORED_LOCATION_TEST_MODE) : "";

            if (param == 1)
                return messageDesc.MessageIcon;
            else
                return messageDesc.MessageLabel;
        }

        /// <summary>
        /// One-way converter; converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
