// Stand-in for Xamarin.Forms.Maps: the map as a view holding its pins and visible region (no tiles
// are drawn); positions, distances and spans with real arithmetic on a spherical earth.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public struct Distance
    {
        public Distance(double meters) { Meters = meters; }

        public double Meters { get; }

        public static Distance FromMeters(double meters) => new Distance(meters);

        public static Distance FromMiles(double miles) => new Distance(miles * 1609.344);
    }

    public sealed class MapSpan
    {
        // Metres along one degree of a great circle, for a mean earth radius of 6371 km.
        private const double MetersPerDegree = 6371000 * Math.PI / 180;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;
        }

        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        /// <summary>Half the span's shorter side.</summary>
        public Distance Radius => new Distance(Math.Min(LatitudeDegrees, LongitudeDegrees * Math.Cos(Center.Latitude * Math.PI / 180)) * MetersPerDegree / 2);

        /// <summary>
        /// A span whose sides are twice the radius; a degree of longitude shortens with the cosine
        /// of the latitude, so the span is wider in degrees away from the equator.
        /// </summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var latitudeDegrees = 2 * radius.Meters / MetersPerDegree;
            return new MapSpan(center, latitudeDegrees, latitudeDegrees / Math.Cos(center.Latitude * Math.PI / 180));
        }
    }

    public enum PinType { Place }

    public enum MapType { Street }

    public class Pin
    {
        public PinType Type { get; set; }
        public Position Position { get; set; }
        public string Label { get; set; }
        public string Address { get; set; }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position position) { Position = position; }

        public Position Position { get; }
    }

    public class Map : View
    {
        private MapSpan visibleRegion;

        public Map() { }

        public Map(MapSpan region) { visibleRegion = region; }

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public bool IsShowingUser { get; set; }
        public bool HasScrollEnabled { get; set; } = true;
        public bool HasZoomEnabled { get; set; } = true;
        public MapType MapType { get; set; }

        public MapSpan VisibleRegion
        {
            get => visibleRegion;
            private set { visibleRegion = value; OnPropertyChanged(); }
        }

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan;

        /// <summary>What the platform calls when the user taps the map.</summary>
        public void SendMapClicked(Position position) => MapClicked?.Invoke(this, new MapClickedEventArgs(position));
    }

    public class Geocoder
    {
        // No geocoding service on this machine, so no address is found.
        public Task<IEnumerable<Position>> GetPositionsForAddressAsync(string address) =>
            Task.FromResult<IEnumerable<Position>>(new Position[0]);
    }
}
