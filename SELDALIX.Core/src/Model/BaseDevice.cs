/*
 * Shared fields of stored devices, inherited by Asset and Gateway: comment, type, owning area,
 * floor-plan point and optional coordinates. Its JSON keys are the incoming ones; BaseDeviceToSend
 * spells the outgoing ones differently.
 */
using Newtonsoft.Json;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    public class BaseDevice
    {
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "deviceVariant")]
        public string DeviceVariant { get; set; }

        [JsonProperty(PropertyName = "DeviceType")]
        public string DeviceType { get; set; }

        /// <summary>
        /// The foreign key behind Area's Assets and Gateways one-to-many relations.
        /// </summary>
        [ForeignKey(typeof(Area))]
        public string OwningAreaId { get; set; }

        [JsonProperty(PropertyName = "floorPlanPositionX")]
        public double X { get; set; }

        [JsonProperty(PropertyName = "floorPlanPositionY")]
        public double Y { get; set; }

        /// <summary>
        /// Nullable, so a device without GPS data keeps null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "LocationLatitude")]
        public double? Latitude { get; set; }

        [JsonProperty(PropertyName = "LocationLongitude")]
        public double? Longitude { get; set; }
    }
}
