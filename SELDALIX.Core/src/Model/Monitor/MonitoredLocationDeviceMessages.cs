/*
 * Shapes for device messages shown in a location's detail view, and for survey data stored on the
 * device. MonitoredLocationMessage mixes JSON-mapped fields with view-only members. These are an
 * expand flag, an arrow icon chosen from that flag, and a quantity label worked out from the first
 * action and the species counts. Survey and MessageSurvey are SQLite tables, and MessageSurvey
 * keeps an integer SurveyId with each stored reading.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;

namespace SELDALIX.Core.Model.Monitor
{
    public class DeviceMessages
    {
        public List<MonitoredLocationMessage> messages { get; set; }
    }

    public class MonitoredLocationMessage
    {
        public MonitoredLocationMessage Instance => this;
        public int? Battery_Voltage { get; set; }
        public int? BCS_Device_Type { get; set; }
        public bool? Catch { get; set; }
        public string Device_ID { get; set; }

        /// <summary>
        /// Maps the camel-case deviceType key to an underscore name. Underscore properties without
        /// an attribute bind by their own names.
        /// </summary>
        [JsonProperty(PropertyName = "deviceType")]
        public string Device_Type { get; set; }

        [JsonProperty(PropertyName = "falsePositive")]
        public bool? False_Positive { get; set; }

        public string Gateway_ID { get; set; }
        public int Message_Type { get; set; }
        public int? State { get; set; }
        public bool Probe_Connected { get; set; }
        public int? Rev_Device_Hw { get; set; }
        public int? Rev_Device_Sw { get; set; }
        public string Rev_Gateway_Sw { get; set; }
        public int? RSSI { get; set; }
        public int? Sequence_Number { get; set; }
        public string SNR { get; set; }
        public bool Test_Mode { get; set; }
        public string Time_Of_Arrival { get; set; }
        public string DeviceVariant { get; set; }
        public int? BCS_Sensor_Mode { get; set; }
        public int? Bait_Count { get; set; }
        public int? Temperature { get; set; }
        /// <summary>
        /// A nullable date kept beside the string Time_Of_Arrival. Nothing in this class fills it
        /// from that string.
        /// </summary>
        public System.DateTime? Time_Of_Arrival_Dt { get; set; }

        /// <summary>
        /// A plain property with no change notification. ArrowIconSource is worked out from it on
        /// every read.
        /// </summary>
        public bool IsChildrenVisible { get; set; }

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

        [JsonProperty(PropertyName = "displayString")]
        public string DisplayString { get; set; }

        [JsonProperty(PropertyName = "actions")]
        public IList<action> Actions { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        public SpeciesQuantity speciesQuantity { get; set; }

        /// <summary>
        /// Empty unless the first action's arguments mark a false positive. Otherwise it sums
        /// speciesQty and otherQty, so {a:2} with {b:1} gives "(Qty: 3)". A null speciesQty gives
        /// "(Qty: 0)" even when otherQty has entries.
        /// </summary>
        public string TotalSpeciesQuantity {
            get
            {
                var qty = 0;
                if(Actions != null && Actions.Count > 0 && Actions[0].arguments != null && Actions[0].arguments.falsePositive)
                {
                    if (speciesQuantity != null && speciesQuantity.speciesQty != null)
                    {
                        foreach (var item in speciesQuantity.speciesQty)
                        {
                            qty += item.Value;
                        }
                        // A null otherQty is replaced by an empty dictionary, so only speciesQty
                        // is counted.
                        foreach (var item in speciesQuantity.otherQty ?? new Dictionary<string, int>())
                        {
                            qty += item.Value;
                        }
                        // A sum of exactly zero, for example from empty dictionaries, is shown as
                        // 1. A sum below zero is left as it is.
                        if (qty == 0) { qty = 1; }
                        return $"(Qty: {qty})";
                    }
                    return "(Qty: 0)";
                }
                return "";
            }
        }

        public int? ActivityType { get; set; }
    }

    /// <summary>
    /// Counts keyed by name. Only the values are summed, and the keys are never read.
    /// </summary>
    public class SpeciesQuantity
    {
        public Dictionary<string,int> speciesQty { get; set; }
        public Dictionary<string, int> otherQty { get; set; }
    }
    
    /// <summary>
    /// Of all the actions, only the first one's arguments.falsePositive feeds TotalSpeciesQuantity.
    /// </summary>
    public class action
    {
        public string label { get; set; }
        public string requestName { get; set; }
        public Arguments arguments { get; set; }
        public Input input { get; set; }
        public string requestPath { get; set; }
    }

    public class Arguments
    {
        public bool falsePositive { get; set; }
    }

    /// <summary>
    /// Describes an input field for an action, with every part held as text.
    /// </summary>
    public class Input
    {
        public string field { get; set; }
        public string placeholder { get; set; }
        public string currentValue { get; set; }
        public string type { get; set; }
        public string validation { get; set; }
    }

    public class MonitoredLocationMessageDescription
    {
        public string MessageLabel { get; set; }
        public string MessageIcon { get; set; }
    }

    public class MonitoredLocationStatus
    {
        [JsonProperty(PropertyName = "batteryLevel")]
        public string BatteryLevel { get; set; }

        [JsonProperty(PropertyName = "capture")]
        public bool Capture { get; set; }

        [JsonProperty(PropertyName = "connected")]
        public bool Connected { get; set; }

        [JsonProperty(PropertyName = "probeConnected")]
        public bool? ProbeConnected { get; set; }

        /// <summary>
        /// The falsePositiveCapture key is read into a property named Triggered.
        /// </summary>
        [JsonProperty(PropertyName = "falsePositiveCapture")]
        public bool? Triggered { get; set; }

        /// <summary>
        /// Kept as a string, not a number.
        /// </summary>
        [JsonProperty(PropertyName = "baitCountSinceLastService")]
        public string BaitCountSinceLastService { get; set; }

        [JsonProperty(PropertyName = "submerged")]
        public bool Submerged { get; set; }

        [JsonProperty(PropertyName = "lidOpen")]
        public bool LidOpen { get; set; }
    }

    //Description: Save messages in local device use when user is doing checkpoint use

    [Table("MessageSurvey")]
    public class MessageSurvey
    {
        /// <summary>
        /// The SQLite library assigns Id when the row is inserted.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int SurveyId { get; set; }

        public string Device_ID { get; set; }
        public string Time_Of_Arrival { get; set; }
        /// <summary>
        /// Decimal here, while the server messages carry SNR as text and RSSI as an integer.
        /// </summary>
        public decimal SNR { get; set; }
        public decimal RSSI { get; set; }
        public string Status { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not change the stored
    /// table.
    /// </summary>
    [Table("Survey")]
    public class Survey
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string AreaId { get; set; }
        public string AreaName { get; set; }
        /// <summary>
        /// Stored as a DateTime, while SavedSurvey carries Created as a double.
        /// </summary>
        public System.DateTime Created { get; set; }
    }
}
