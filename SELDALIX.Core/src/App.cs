/*
 * Holds one shared, mutable location that starts at latitude and longitude zero, for any code to
 * read or replace.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using FreshMvvm;

namespace SELDALIX.Core
{
    public static class App
    {
        public static LocationModel location = new LocationModel
        {
            Latitude = 0.000000000,
            Longitude = 0.000000000
        };
    }  
}
