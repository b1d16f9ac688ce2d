/*
 * Data shapes for monitored locations and how they are shown. They cover a location summary, its
 * details with status, and positions on a floor plan or by GPS. They also cover a feature
 * collection with geometry and properties, and raw message shapes for two kinds of device. Most
 * classes map JSON keys to Pascal-case properties through JsonProperty. Classes with lowercase
 * properties bind by name, since Json.NET matches property names without regard to case.
 * MonitoredLocationArea is itself a list of locations and also carries an area name.
 */
using System.Collections.Generic;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model.Monitor
    {
    public class MonitoredLocation
    {
        /// <summary>
        /// JsonIgnore keeps serialization from following this self-reference, which would otherwise
        /// lead straight back to the same object.
        /// </summary>
        [JsonIgnore]
        public MonitoredLocation Instance => this;

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "floorPlanPosition")]
        public MonitoredLocationFloorPlanPosition FloorPlanPosition { get; set; }

        [JsonProperty(PropertyName = "aggregatedStatus")]
        public string AggregatedStatus { get; set; }

        [JsonProperty(PropertyName = "active")]
        public bool Active { get; set; }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "deviceVariant")]
        public string DeviceVariant { get; set; }

        /// <summary>
        /// Has no JsonProperty, so it binds by its own name, like EventType below.
        /// </summary>
        public string AreaId { get; set; }

        [JsonProperty(PropertyName = "gpsLocation")]
        public MonitoredLocationGpsLocation GpsLocation { get; set; }

        [JsonProperty(PropertyName = "relativeToMaximum")]
        public double RelativeToMaximum { get; set; }

        [JsonProperty(PropertyName = "accumulatedCount")]
        public int AccumulatedCount { get; set; }

        public string EventType { get; set; }

        [JsonProperty(PropertyName = "hasSensorModeMismatch")]
        public bool HasSensorModeMismatch { get; set; }
    }

    /// <summary>
    /// Is itself the list of locations, with AreaName as a label for the group. Json.NET writes a
    /// List-derived type as a JSON array, so AreaName is not part of that output.
    /// </summary>
    public class MonitoredLocationArea : List<MonitoredLocation>
    {
        public string AreaName { get; set; }
    }

    public class MonitoredLocations
    {
        /// <summary>
        /// The lowercase name binds by name, with no attribute.
        /// </summary>
        public List<MonitoredLocation> monitoredLocation { get; set; }
    }

    public class EventType
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Bundles the locations, the event types on offer and a default one. The current choice is a
    /// plain string, not an EventType.
    /// </summary>
    public class HeatMapData
    {
        public MonitoredLocations monitoredLocations { get; set; }
        public List<EventType> eventTypes { get; set; }
        public EventType defaultEventType { get; set; }
        public string currentEventType { get; set; }
    }

    public class MonitoredLocationDetails
    {
        [JsonProperty(PropertyName = "messages")]
        public List<MonitoredLocationMessage> Messages { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "assetId")]
        public string AssetId { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// A nested object holding battery, capture, connection and other flags.
        /// </summary>
        [JsonProperty(PropertyName = "status")] public MonitoredLocationStatus Status { get; set; }

        [JsonProperty(PropertyName = "floorPlanPosition")]
        public MonitoredLocationFloorPlanPosition FloorPlanPosition { get; set; }

        [JsonProperty(PropertyName = "aggregatedStatus")]
        public string AggregatedStatus { get; set; }

        [JsonProperty(PropertyName = "deviceType")]
        public string DeviceType { get; set; }

        [JsonProperty(PropertyName = "deviceVariant")]
        public string DeviceVariant { get; set; }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "hasSensorModeMismatch")]
        public bool HasSensorModeMismatch { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue, so a missing lastServiceDate comes through as that value,
        /// not null. Compare against MinValue to find out whether a date was given.
        /// </summary>
        [JsonProperty(PropertyName = "lastServiceDate")]
        public System.DateTime LastServiceDate { get; set; } = System.DateTime.MinValue;
    }

    // Description: The JsonProperty provides serialization and deserialization metadata on each class we use 

    public class MonitoredLocationFloorPlanPosition
    {
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }
    }

    /// <summary>
    /// Mirrors the GeoJSON geometry shape: a type name and a flat list of coordinates.
    /// </summary>
    public class Geometry
    {
        public string type { get; set; }
        public List<double> coordinates { get; set; }
    }

    /// <summary>
    /// A feature's display attributes, held under all-lowercase names such as accumulatedcount and
    /// heatmapcolor. They bind by name without JsonProperty.
    /// </summary>
    public class Properties
    {
        public string id { get; set; }
        public string name { get; set; }
        public string status { get; set; }
        public bool active { get; set; }
        public bool movable { get; set; }
        public int accumulatedcount { get; set; }
        public double relativetomaximum { get; set; }
        public string heatmapcolor { get; set; }
        public bool hassensormodemismatch { get; set; }
        public bool isanimated { get; set; }
    }

    /// <summary>
    /// SELDALIX.Core.Model.Comm also declares a class named Feature. Code that imports both namespaces
    /// must qualify the name.
    /// </summary>
    public class Feature
    {
        public string type { get; set; }
        public Geometry geometry { get; set; }
        public Properties properties { get; set; }
    }

    /// <summary>
    /// Top-level collection that holds a type string and a list of the Monitor Feature shown above.
    /// </summary>
    public class GeoData
    {
        public string type { get; set; }
        public List<Feature> features { get; set; }
    }

    /// <summary>
    /// A latitude and longitude pair that binds by name. MonitoredLocationGpsLocation has the same
    /// fields mapped explicitly.
    /// </summary>
    public class Bounds
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class MonitoredLocationGpsLocation
    {
        [JsonProperty(PropertyName = "lat")]
        public double Lat { get; set; }

        [JsonProperty(PropertyName = "lng")]
        public double Lng { get; set; }
    }

    /// <summary>
    /// Raw message with underscore names. Nullable fields stay null when absent, while
    /// Message_Type, Test_Mode and Probe_Connected default to 0 or false.
    /// </summary>
    public class MessageBCSMonitor
    {
        public string Device_ID { get; set; }
        public string Gateway_ID { get; set; }
        public int? BCS_Device_Type { get; set; }
        public int? Rev_Device_Hw { get; set; }
        public int? Rev_Device_Sw { get; set; }
        public int Message_Type { get; set; }
        public int? RSSI { get; set; }
        public bool Test_Mode { get; set; }
        /// <summary>
        /// SNR is text here, while RSSI is a nullable integer.
        /// </summary>
        public string SNR { get; set; }
        public string Time_Of_Arrival { get; set; }
        public int? Sequence_Number { get; set; }
        public string Rev_Gateway_Sw { get; set; }
        public int? Battery_Voltage { get; set; }
        public bool? Catch { get; set; }
        public bool Probe_Connected { get; set; }
        public bool? False_Positive { get; set; }
        public int? Bait_Count { get; set; }
        public int? BCS_Sensor_Mode { get; set; }
    }

    /// <summary>
    /// A smaller message shape that adds State and Temperature. It drops the revision, message
    /// type, test mode, sequence, catch, probe, bait and sensor mode fields.
    /// </summary>
    public class MessageXignal
    {
        public string Device_ID { get; set; }
        public string Gateway_ID { get; set; }
        public int? BCS_Device_Type { get; set; }
        public int? RSSI { get; set; }
        public string SNR { get; set; }
        public string Time_Of_Arrival { get; set; }
        public string Rev_Gateway_Sw { get; set; }
        public int? Battery_Voltage { get; set; }
        public int? State { get; set; }
        public int? Temperature { get; set; }
        public bool? False_Positive { get; set; }
    }
}
