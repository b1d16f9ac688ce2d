/*
 * Defines the persisted sensor asset and a small record of sent assets. Asset extends the shared
 * device fields with its status history and identifiers, and is keyed by SensorId. Its statuses
 * are stored and deleted together with it.
 */
using System;
using System.Collections.Generic;
using SELDALIX.Core.Model;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    [Table("Asset")]
    public class Asset : BaseDevice
    {
        /// <summary>
        /// Statuses are read, inserted and deleted with the asset, and appear in JSON under
        /// "Statuses".
        /// </summary>
        [JsonProperty(PropertyName = "Statuses")]
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead | CascadeOperation.CascadeInsert | CascadeOperation.CascadeDelete)]
        public List<AssetStatus> AssetStatuses { get; set; }

        /// <summary>
        /// Not stored in SQLite; it exists only on the object in memory and in its JSON form.
        /// </summary>
        [Ignore]
        public InstallationMode InstallationMode { get; set; }

        [JsonProperty(PropertyName = "monitoredLocationName")]
        public string MonitoredLocationName { get; set; }

        /// <summary>
        /// The incoming key "assetId" fills MonitorId while "deviceId" fills SensorId. AssetToSend
        /// sends these two ids under the opposite keys.
        /// </summary>
        [JsonProperty(PropertyName = "assetId")]
        public string MonitorId { get; set; }

        /// <summary>
        /// SensorId is the table key, and AssetStatus.AssetID points to it.
        /// </summary>
        [JsonProperty(PropertyName = "deviceId")]
        [PrimaryKey]
        public string SensorId { get; set; }

        public override string ToString()
        {
            return String.Format("[Asset: SensorId={0}, MonitorId={1}, OwningAreaId={2}, MonitoredLocationName={3}, X={4}, Y={5}, DeviceType={6}, Comment={7}]", SensorId, MonitorId, OwningAreaId, MonitoredLocationName, X, Y, DeviceType, Comment);
        }
    }

    /// <summary>
    /// Stored record of a sent asset with its device, area and active flag. It has no primary key
    /// attribute, and Instance returns the object itself.
    /// </summary>
    [Table("AssetSended")]
    public class AssetSended
    {
        public AssetSended Instance => this;

        public string Name { get; set; }
        public string Id { get; set; }
        public bool Active { get; set; }
        public string DeviceId { get; set; }
        public string AreaId { get; set; }
    }
}
