/*
 * Stores a sensor-to-monitor id pairing, keyed by SensorId, with a flag recording whether it has
 * been sent.
 */
using SQLite;

namespace SELDALIX.Core.Model
{
    [Table("PestPacAsset")]
    public class PestPacAsset
    {
        [PrimaryKey]
        public string SensorId { get; set; }
        public string MonitorId { get; set; }
        public bool AlreadySent { get; set; }
    }
}
