/*
 * One gateway in an area: its id, whether it is connected, and its last message time held as a
 * string.
 */
using Newtonsoft.Json;

namespace SELDALIX.Core.Model.Monitor
{
    public class GatewayInArea
    {
        public string gatewayId { get; set; }
        public bool connected { get; set; }
        public string lastMessageTimestamp { get; set; }
    }
}
