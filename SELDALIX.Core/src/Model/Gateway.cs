/*
 * Persisted gateway, keyed by GatewayId on top of the shared device fields. Area links to it
 * through OwningAreaId.
 */
using System;
using Newtonsoft.Json;
using SQLite;

namespace SELDALIX.Core.Model
{
    [Table("Gateway")]
    public class Gateway : BaseDevice
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "GatewayId")]
        public string GatewayId { get; set; }

        /// <summary>
        /// Prints "Asset:" as its label even though it describes a gateway.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[Asset: GatewayId={0}, OwningAreaId={1}, X={2}, Y={3}, DeviceType={4}, Comment={5}]", GatewayId, OwningAreaId, X, Y, DeviceType, Comment);
        }
    }
}
