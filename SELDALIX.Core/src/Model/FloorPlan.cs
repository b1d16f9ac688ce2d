/*
 * Stores a floor-plan image record keyed by FloorPlanId, with its source URL, local path and
 * download flag.
 */
using System;
using SQLite;

namespace SELDALIX.Core.Model
{
    [Table("FloorPlan")]
    public class FloorPlan
    {
        [PrimaryKey]
        public string FloorPlanId { get; set; }

        /// <summary>
        /// Removes every "/" from the id: "a/b/c" becomes "abc". Reading it with a null id throws.
        /// </summary>
        [Ignore]
        public string FloorPlanFileName => FloorPlanId.Replace("/", "");

        public string Url { get; set; }

        public string ImagePath { get; set; }

        public bool IsDownloaded { get; set; }
    }
}
