/*
 * Stores one status entry of an asset, keyed by a local auto-increment number and linked to the
 * asset's SensorId.
 */
using System;
using SELDALIX.Core.Model;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SELDALIX.Core.Model
{
    [Table("AssetStatus")]
    public class AssetStatus
    {
        public bool ActionRequired { get; set; }

        /// <summary>
        /// Points at Asset's primary key, which is SensorId.
        /// </summary>
        [ForeignKey(typeof(Asset))]
        public string AssetID { get; set; }

        /// <summary>
        /// Assigned by the database on insert and left out of JSON, so incoming statuses never set
        /// it.
        /// </summary>
        [JsonIgnore]
        [PrimaryKey, AutoIncrement]
        public int AssetStatusID { get; set; }

        public string Key { get; set; }
        public string Text { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
