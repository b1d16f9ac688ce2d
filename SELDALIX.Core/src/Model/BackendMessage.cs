/*
 * Defines the JSON envelope of backend responses: a success flag, a message, and a list of data
 * events. Each event carries an event name, a timestamp, a sequence number and an Area.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model
{
    public class BackendDataEvent
    {
        [JsonProperty(PropertyName = "event")]
        public string Event { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public System.DateTime Timestamp { get; set; }

        /// <summary>
        /// Kept as text, so the sequence number is not parsed or compared numerically here.
        /// </summary>
        [JsonProperty(PropertyName = "sequenceNr")]
        public string SequenceNr { get; set; }

        /// <summary>
        /// Has no JsonProperty; Json.NET matches the "area" key by the property name itself.
        /// </summary>
        public Area area { get; set; }
    }

    public class BackendMessage
    {
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "data")]
        public List<BackendDataEvent> DataEvents { get; set; }
    }
}
