/*
 * A floor plan x and y position, mapped from the lowercase JSON keys x and y.
 */
using Newtonsoft.Json;

namespace SELDALIX.Core.Model.Notification
{
    public class NotificationFloorPlanPosition
    {
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }

        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }
    }
}
