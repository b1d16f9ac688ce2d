/*
 * Builds text from MonitoredLocationDetails, with a string parameter choosing the kind. "T" gives
 * a multi-line status summary and "W" gives a sensor-mode mismatch warning. A null value or
 * parameter, or any other parameter, gives an empty string. The private predicates decide which
 * summary lines appear, several of them looking up the device asset type in Repository.Instance by
 * DeviceVariant. Bait stations are recognised from the DeviceVariant text and get a bait-count
 * line instead of the capture and triggered lines.
 */
using System;
using System.Globalization;
using System.Linq;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Resx;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    class MonitoredLocationStatusToNameConverter : IValueConverter
    {
        /// <summary>
        /// Returns false when DeviceType is empty. Otherwise the asset type found for the variant
        /// must have a TrapType containing SnapTrapRat or SnapTrapMouse, and a missing asset type
        /// gives false through the null-conditional.
        /// </summary>
        private bool isSnapTrapDevice(MonitoredLocationDetails det)
        {
            if (string.IsNullOrEmpty(det.DeviceType))
                return false;

            var deviceAssetType = Repository.Instance.GetDeviceAssetType(det.DeviceVariant);
            var deviceTrapType = deviceAssetType?.TrapType;
            return !string.IsNullOrEmpty(deviceTrapType) && (deviceTrapType.Contains("SnapTrapRat") || deviceTrapType.Contains("SnapTrapMouse"));
        }
        /// <summary>
        /// Same lookup as isSnapTrapDevice, but it tests the asset type's DeviceType for VLink.
        /// Only VLink devices get the submerged and lid-open lines.
        /// </summary>
        private bool isVLinkDevice(MonitoredLocationDetails det)
        {
            if (string.IsNullOrEmpty(det.DeviceType))
                return false;

            var deviceAssetType = Repository.Instance.GetDeviceAssetType(det.DeviceVariant);
            var deviceType = deviceAssetType?.DeviceType;
            return !string.IsNullOrEmpty(deviceType) && deviceType.Contains("VLink");
        }
        private string getCaptureDisplayText(MonitoredLocationDetails det)
        {
            if(!isSnapTrapDevice(det))
            {
                return AppResources.MONITORED_LOCATION_CAPTURE;
            }
            return AppResources.MONITORED_LOCATION_SNAPPED;
        }
        private bool IsBaitStation(MonitoredLocationDetails det)
        {
            return det.DeviceVariant != null && det.DeviceVariant.Contains("RalsarexSensorBaitStation");
        }
        /// <summary>
        /// The no-capture line is printed when this is false, so it shows only for a
        /// non-bait-station with no capture. It reads det.Status directly, so callers check Status
        /// for null first, as Convert does.
        /// </summary>
        private bool showNoCapture(MonitoredLocationDetails det)
        {
            return (det.Status.Capture || this.IsBaitStation(det));
        }
        /// <summary>
        /// Example: Capture true with Triggered null shows the capture line. Capture true with
        /// Triggered true omits it. Bait stations never show it.
        /// </summary>
        private bool showCapture(MonitoredLocationDetails det)
        {
            var status = det.Status;
            if (status != null)
            {
                if(status.Capture)
                {
                    // Triggered is nullable, and no value counts as not triggered. A triggered
                    // capture is shown by showTriggered instead of as a capture.
                    if (!(status.Triggered ?? false))
                    {
                        return !IsBaitStation(det);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Independent of Capture, so Triggered true on a non-bait-station adds the triggered line
        /// even when no capture is set.
        /// </summary>
        private bool showTriggered(MonitoredLocationDetails det)
        {
            return (det.Status.Triggered ?? false) && !this.IsBaitStation(det);
        }

        /// <summary>
        /// Maps sensor modes 1 to 3 to fixed English names. Null or any other mode gives an empty
        /// string, which leaves the quoted mode blank in the warning.
        /// </summary>
        private string translateSensorMode(int? sensormode)
        {
            if(sensormode.HasValue)
            {
                switch(sensormode)
                {
                    case 1:
                        return "Multi Catch Sensor";
                    case 2:
                        return "Snap Trap Sensor";
                    case 3:
                        return "Bait Station Sensor";
                }
            }
            return "";
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string messageDesc = "";

            if (value != null && parameter != null)
            {
                // Summary lines are joined with Environment.NewLine. The battery line has no
                // trailing newline, so the VLink lines put their own newline in front.
                if (parameter.ToString() == "T")
                {
                    var det = value as MonitoredLocationDetails;
                    if (det.Status != null)
                    {
                        var status = det.Status;

                        // The variant line is added only when an asset type is found for
                        // DeviceVariant.
                        var deviceAssetType = Repository.Instance.GetDeviceAssetType(det.DeviceVariant);
                        if (deviceAssetType != null)
                        {
                            messageDesc = "- " + AppResources.DEVICE_VARIANT + ": " + deviceAssetType.Label + Environment.NewLine;
                        }

                        messageDesc = messageDesc + "- Sensor ID: " + det.DeviceId + Environment.NewLine;
                        messageDesc = messageDesc + string.Format("- {0}", status.Connected ? AppResources.MONITORED_LOCATION_CONNECTED : AppResources.MONITORED_LOCATION_DISCONNECTED) + Environment.NewLine;

                        if (!showNoCapture(det))
                        {
                            messageDesc = messageDesc + "- " + AppResources.MONITORED_LOCATION_NO_CAPTURE + Environment.NewLine;
                        }

                        if (this.IsBaitStation(det))
                        {
                            messageDesc = messageDesc + "- " + AppResources.MONITORED_LOCATION_BAIT_COUNT + ": " + status.BaitCountSinceLastService + Environment.NewLine;
                        }

                        if (showCapture(det))
                        {
                            messageDesc = messageDesc + "- " + getCaptureDisplayText(det) + Environment.NewLine;
                        }

                        if (showTriggered(det))
                        {
                            messageDesc = messageDesc + "- " + AppResources.MONITORED_LOCATION_TRIGGERED + Environment.NewLine;
                        }

                        // The probe line appears only when ProbeConnected has a value, and that
                        // value picks connected or disconnected.
                        if (status.ProbeConnected != null)
                        {
                            messageDesc = messageDesc + string.Format("- {0}", (bool)status.ProbeConnected ? AppResources.MONITORED_LOCATION_PROBE_CONNECTED : AppResources.MONITORED_LOCATION_PROBE_DISCONNECTED) + Environment.NewLine;
                        }

                        messageDesc += string.Format("- {0} {1}", AppResources.MONITORED_LOCATION_BATTERY_LEVEL, status.BatteryLevel);

                        if (isVLinkDevice(det))
                        {
                            if (det.Status.Submerged)
                            {
                                messageDesc = messageDesc + Environment.NewLine + "- " + AppResources.MONITORED_LOCATION_SUBMERGED;
                            }
                            if (det.Status.LidOpen)
                            {
                                messageDesc = messageDesc + Environment.NewLine + "- " + AppResources.MONITORED_LOCATION_LIDOPEN;
                            }
                        }
                    }
                }
                else if (parameter.ToString() == "W")
                {
                    var det = value as MonitoredLocationDetails;
                    // Without a sensor-mode mismatch the warning stays empty.
                    if (det.HasSensorModeMismatch)
                    {
                        // Takes the message with the latest Time_Of_Arrival. An empty list gives
                        // null, and translateSensorMode then receives null.
                        var lastMessage = det.Messages.OrderByDescending(x => x.Time_Of_Arrival).FirstOrDefault();

                        // Matches asset types whose ID equals DeviceVariant. If none matches, the
                        // installed-as label is left empty through the null-conditional.
                        var deviceAssetType = Repository.Instance.GetDeviceAssetTypes().Where(x => x.ID == det.DeviceVariant).FirstOrDefault();

                        messageDesc = messageDesc + "The Sensor on monitored location '" + det.Name + "' is reporting as a '" + this.translateSensorMode(lastMessage?.BCS_Sensor_Mode) + "' but it was installed as a '" + deviceAssetType?.Label + "'. Press the button or re-install the Sensor.";
                    }
                }
            }

            return messageDesc;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
