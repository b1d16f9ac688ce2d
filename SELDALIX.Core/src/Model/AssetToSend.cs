/*
 * Queued asset change waiting to be sent. It adds asset identifiers to the shared outgoing device
 * fields and is stored in its own table with a local auto-increment key.
 */
using System;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using Newtonsoft.Json;
using SQLite;

namespace SELDALIX.Core.Model
{
    [Table("AssetToSend")]
    public class AssetToSend : BaseDeviceToSend
    {
        [JsonIgnore]
        [Ignore]
        public AssetToSend Instance => this;


        [JsonProperty(PropertyName = "MonitoredLocationName")]
        public string MonitoredLocationName { get; set; }

        /// <summary>
        /// Sent under "DeviceId", although Asset receives MonitorId under "assetId".
        /// </summary>
        [JsonProperty(PropertyName = "DeviceId")]
        public string MonitorId { get; set; }

        /// <summary>
        /// Sent under "AssetId", although Asset receives SensorId under "deviceId".
        /// </summary>
        [JsonProperty(PropertyName = "AssetId")]
        public string SensorId { get; set; }

        /// <summary>
        /// Held locally and never serialized.
        /// </summary>
        [JsonIgnore]
        public string NewSensorId { get; set; }

        /// <summary>
        /// Labels SensorId as DeviceBarcode and DeviceVariant as Type. MonitoredLocationName is
        /// printed after the closing bracket.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[AssetToSend: DeviceBarcode={0}, MonitorId={1}, Type={2}, OwningAreaId={3}, Operation={4}, X,Y={5},{6}, Comment={7}], MonitoredLocationName={8}", SensorId, MonitorId, DeviceVariant, OwningAreaId, Operation.ToString(), X, Y, Comment, MonitoredLocationName);
        }
    }


}
