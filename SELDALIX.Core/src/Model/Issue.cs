/*
 * Models backend issues for a bindable list view: each issue holds its alerts, with the first
 * alert treated as the headline. Issue derives a color from that first alert, and HeaderRow
 * derives the display name, timestamp name and icon from it. The remaining alerts are exposed as
 * additional rows. Two flags raise PropertyChanged so bound views refresh; the other properties
 * are plain values. Alerts must be set before the derived properties are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model
{
    public class Issue : INotifyPropertyChanged
    {
        /// <summary>
        /// Json.NET writes the "monitoredLocationName" key into this private field; the
        /// MonitoredLocationName property only reads and writes it.
        /// </summary>
        [JsonProperty(PropertyName = "monitoredLocationName")]
        string monitoredlocationName;
        private bool showRequestButton;
        private bool replacementRequested;

        [JsonProperty(PropertyName = "alerts")]
        public IList<Alert> Alerts
        {
            get;
            set;
        }

        /// <summary>
        /// Every alert except the first; it throws if Alerts is null.
        /// </summary>
        public IEnumerable<Alert> AdditionalAlerts
        {
            get
            {
                return Alerts.Skip(1);
            }
        }

        /// <summary>
        /// True only when there are at least two alerts.
        /// </summary>
        public bool ThereAreAdditional
        {
            get
            {
                return AdditionalAlerts.Count() > 0;
            }
        }

        [JsonProperty(PropertyName = "customerId")]
        public string CustomerId
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "areaId")]
        public string AreaId
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "customerName")]
        public string CustomerName
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "areaName")]
        public string AreaName
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "monitoredLocationId")]
        public string MonitoredLocationId
        {
            get;
            set;
        }

        public string MonitoredLocationName
        {
            get
            {
                return monitoredlocationName;
            }
            set
            {
                monitoredlocationName = value;
            }
        }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId
        {
            get;
            set;
        }

        /// <summary>
        /// Combines names as "CustomerName - AreaName".
        /// </summary>
        public string Customer
        {
            get
            {
                return CustomerName + " - " + AreaName;
            }
        }

        /// <summary>
        /// Chooses the color from the first alert's name. Capture is red and gateway-offline is
        /// purple. Sensor-offline, mode mismatch, low bait and any unknown name share the yellow.
        /// An empty list gives grey.
        /// </summary>
        public string AlertColor
        {
            get
            {
                if (Alerts.Count > 0)
                {
                    switch (Alerts[0].name)
                    {
                        case "capture":
                            return "#c32a1f";
                        case "sensorOffline":
                        case "sensorModeMismatch":
                        case "baitLevelLow":
                            return "#fcc900";
                        case "gatewayOffline":
                            return "#9C27B0";
                        default:
                            return "#fcc900";
                    }
                }
                return "#cccccc";
            }
        }

        /// <summary>
        /// Builds a new HeaderRow on each read around the same Alerts list, so it reflects the
        /// current first alert.
        /// </summary>
        public HeaderRow Header
        {
            get
            {
                return new HeaderRow(Alerts);
            }
        }

        /// <summary>
        /// Setting this raises no PropertyChanged, although ArrowIconSource is derived from it.
        /// </summary>
        public bool IsChildrenVisible
        {
            get; set;
        }

        /// <summary>
        /// Returns "uparrow.png" while the children are shown and "downarrow.png" otherwise.
        /// </summary>
        public string ArrowIconSource
        {
            get
            {
                if (IsChildrenVisible)
                {
                    return "uparrow.png";
                }
                return "downarrow.png";
            }
        }

        /// <summary>
        /// Notifies listeners on every assignment, even when the value is unchanged.
        /// </summary>
        public bool ShowRequestButton
        {
            get
            {
                return showRequestButton;
            }
            set
            {
                showRequestButton = value;
                OnPropertyChanged("ShowRequestButton");
            }
        }

        public bool ReplacementRequested
        {
            get
            {
                return replacementRequested;
            }
            set
            {
                replacementRequested = value;
                OnPropertyChanged("ReplacementRequested");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising safe with no subscribers. CallerMemberName
        /// supplies the caller's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Exposes display name, timestamp name and icon of the first alert in the wrapped list; an
    /// empty list yields "" or "error".
    /// </summary>
    public class HeaderRow
    {

        IList<Alert> _alerts;

        public HeaderRow(IList<Alert> alerts)

        {
            this._alerts = alerts;
        }

        public string displayName
        {
            get
            {
                // Tolerates a null first alert here, while TimestampName and icon dereference it
                // directly.
                if (_alerts.Count > 0)
                    return _alerts[0]?.displayName;
                return "";
            }
        }

        public string TimestampName
        {
            get
            {
                if (_alerts.Count > 0)
                    return _alerts[0].TimestampName;
                return "";
            }
        }

        /// <summary>
        /// Same mapping as Alert.icon, except that "baitLevelLow" gives "baitLLow"; Alert.icon
        /// returns "error" for it.
        /// </summary>
        public string icon
        {
            get
            {
                if (_alerts.Count > 0)
                {
                    switch (_alerts[0].name)
                    {
                        case "capture":
                            return "capture";
                        case "gatewayOffline":
                            return "disconnected";
                        case "sensorOffline":
                            return "disconnected";
                        case "probeDisconnected":
                            return "probe_disconnected";
                        case "lowBattery":
                            return "battery_low";
                        case "sensorModeMismatch":
                            return "modemismatch";
                        case "sensorPoweredOnNotInstalled":
                            return "error";
                        case "submergedTrap":
                            return "submerged";
                        case "trapEmpty":
                            return "trapempty";
                        case "trapLidOpen":
                            return "lidopen";
                        case "baitLevelLow":
                            return "baitLLow";
                        default:
                            return "error";
                    }
                }
                return "error";
            }
        }
    }

    /// <summary>
    /// One alert as received. Its timestamp stays text and is not parsed.
    /// </summary>
    public class Alert
    {
        public string name { get; set; }
        public string displayName { get; set; }
        public string timestamp
        {
            get; set;
        }
        public string TimestampName
        {
            get; set;
        }

        /// <summary>
        /// Maps the alert name to an icon name. Unknown names, and "sensorPoweredOnNotInstalled",
        /// give "error".
        /// </summary>
        public string icon
        {
            get
            {
                switch (name)
                {
                    case "capture":
                        return "capture";
                    case "gatewayOffline":
                        return "disconnected";
                    case "sensorOffline":
                        return "disconnected";
                    case "probeDisconnected":
                        return "probe_disconnected";
                    case "lowBattery":
                        return "battery_low";
                    case "sensorModeMismatch":
                        return "modemismatch";
                    case "sensorPoweredOnNotInstalled":
                        return "error";
                    case "submergedTrap":
                        return "submerged";
                    case "trapEmpty":
                        return "trapempty";
                    case "trapLidOpen":
                        return "lidopen";
                    default:
                        return "error";
                }
            }
        }
   }
}
