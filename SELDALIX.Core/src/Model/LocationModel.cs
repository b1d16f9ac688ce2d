/*
 * Holds a latitude and longitude pair.
 */
using SELDALIX.Core.Util;

namespace SELDALIX.Core.Model
{
    public class LocationModel
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
