/*
 * Pairs a numeric id with a display name.
 */
namespace SELDALIX.Core.Model
{
    public class DeviceTypeLabels
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
