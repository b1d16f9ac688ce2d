/*
 * Queued gateway change, using the shared outgoing device fields plus the gateway id.
 */
using System;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    [Table("GatewayToSend")]
    public class GatewayToSend : BaseDeviceToSend
    {
        /// <summary>
        /// Sent under "AssetId", the same key AssetToSend uses for SensorId.
        /// </summary>
        [JsonProperty(PropertyName = "AssetId")]
        public string GatewayId { get; set; }

        public override string ToString()
        {
            return String.Format("[AssetToSend: DeviceBarcode={0}, OwningAreaId={1}, Operation={2}, X,Y={3},{4}, Comment={5}]", GatewayId, OwningAreaId, Operation.ToString(), X, Y, Comment);
        }
    }
}
