// Stand-in for Xam.Plugin.Geolocator: the GPS fix is the setting SELDALIX_GPS="lat,lng" (read at
// each use, so the host may change it; 0,0 when unset). No geocoding service: no address is found.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class Address
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string CountryName { get; set; }
        public string Locality { get; set; }
        public string SubLocality { get; set; }
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
        public string PostalCode { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position) { Position = position; }

        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs { }

    public class GeolocationException : Exception { }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static bool IsSupported => true;

        public static GeolocatorImplementation Current { get; } = new GeolocatorImplementation();
    }

    public class GeolocatorImplementation
    {
        private Position lastKnown;

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsGeolocationEnabled => true;
        public bool IsGeolocationAvailable => true;
        public bool IsListening { get; private set; }

        public event EventHandler<PositionEventArgs> PositionChanged;

        // The setting is always readable, so the fix never fails.
        public event EventHandler<PositionErrorEventArgs> PositionError { add { } remove { } }

        private static Position Fix()
        {
            var setting = Environment.GetEnvironmentVariable("SELDALIX_GPS");
            if (string.IsNullOrWhiteSpace(setting))
                return new Position(0, 0);
            var parts = setting.Split(',');
            return new Position(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }

        // Null until a fix has been taken, as on a phone that just started.
        public Task<Position> GetLastKnownLocationAsync() => Task.FromResult(lastKnown);

        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            lastKnown = Fix();
            return Task.FromResult(lastKnown);
        }

        /// <summary>
        /// The first fix arrives a second later on the main thread, after the caller has attached
        /// its handlers, as a real receiver's would.
        /// </summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false)
        {
            IsListening = true;
            Task.Delay(1000).ContinueWith(t => Device.BeginInvokeOnMainThread(() =>
            {
                if (!IsListening)
                    return;
                lastKnown = Fix();
                PositionChanged?.Invoke(this, new PositionEventArgs(lastKnown));
            }));
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }

        // No street data can be had here: the one address found is the position asked for.
        public Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position) =>
            Task.FromResult<IEnumerable<Address>>(new[] { new Address { Latitude = position.Latitude, Longitude = position.Longitude } });
    }
}
