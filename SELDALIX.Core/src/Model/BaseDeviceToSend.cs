/*
 * Base record for device changes queued for sending, inherited by AssetToSend and GatewayToSend.
 * The JSON-ignored members (AlreadySent, CustomerId, ErrorMessage, the key, Operation,
 * OwningAreaId, InstallationMode) stay local bookkeeping. The remaining members form the outgoing
 * payload with PascalCase keys.
 */
using System;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    public class BaseDeviceToSend
    {
        /// <summary>
        /// Local marker of whether this queued record has been sent; it is never serialized.
        /// </summary>
        [JsonIgnore]
        public bool AlreadySent { get; set; }

        [JsonProperty(PropertyName = "Comment")]
        public string Comment { get; set; }

        [JsonIgnore]
        public string CustomerId { get; set; }

        [JsonProperty(PropertyName = "DeviceType")]
        public string DeviceType { get; set; }

        [JsonProperty(PropertyName = "DeviceVariant")]
        public string DeviceVariant { get; set; }

        /// <summary>
        /// Has no attributes, so it is both stored and serialized under its own name.
        /// </summary>
        public string DeviceTypeStr { get; set; }

        [JsonIgnore]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// A local auto-increment key rather than a device id, so several queued records for the
        /// same device can coexist.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        [JsonIgnore]
        [Column("InternalAssetId")]
        public int InternalAssetId { get; set; }

        /// <summary>
        /// Tells locally which change this record stands for; it is not part of the payload.
        /// </summary>
        [JsonIgnore]
        public Operation Operation { get; set; }

        /// <summary>
        /// Links the record to its area in the database but is not sent.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(typeof(Area))]
        public string OwningAreaId { get; set; }

        [JsonProperty(PropertyName = "Time")]
        public DateTime Timestamp { get; set; }

        [JsonProperty(PropertyName = "FloorPlanPositionX")]
        public double X { get; set; }

        [JsonProperty(PropertyName = "FloorPlanPositionY")]
        public double Y { get; set; }

        [JsonProperty(PropertyName = "LocationLatitude")]
        public double? Latitude { get; set; }

        [JsonProperty(PropertyName = "LocationLongitude")]
        public double? Longitude { get; set; }

        [JsonIgnore]
        public InstallationMode InstallationMode { get; set; }
    }
}
