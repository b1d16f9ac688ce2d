/*
 * Collects what an installation flow needs for one device: target area, variant, barcode count,
 * mode, monitored location, optional asset or gateway, and postal address parts. The constructor
 * sets sensible defaults, and FullAdress formats the address for display.
 */
using System;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using SELDALIX.Core.Persistence;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model
{
    public class DeviceInstallationDetails
    {
        /// <summary>
        /// Operation always starts as ADD. Asset, Gateway, the coordinates and CountryName stay
        /// unset until assigned.
        /// </summary>
        public DeviceInstallationDetails(string areaId, string deviceVariant = "RalsarexSensorMultiCatch", int barcodesCount = 1, InstallationMode installationMode = InstallationMode.New, MonitoredLocation monitoredLocation = null)
        {
            AreaId = areaId;
            DeviceVariant = deviceVariant;
            InstallationMode = installationMode;
            MonitoredLocation = monitoredLocation;
            BarcodesCount = barcodesCount;
            Operation = Operation.ADD;
        }

        public string AreaId { get; set; }
        public Asset Asset { get; set; }
        public int BarcodesCount { get; set; }
        public string AreaName { get; set; } = string.Empty;
        public string CountryName { get; set;}
        public string DeviceVariant { get; set; }
        /// <summary>
        /// Returns "" when CountryName is null or empty. Otherwise it joins country, locality,
        /// postal code and street over three lines: "DE", "Berlin", "10115", "Main St" give "DE,
        /// Berlin, " then "10115, " then "Main St". State is not included.
        /// </summary>
        public string FullAdress
        {
            get
            {
                if (CountryName == null || CountryName.Equals(string.Empty))
                    return string.Empty;
                return CountryName + ", " + Locality
                + ", " + Environment.NewLine
                + PostalCode + ", "
                + Environment.NewLine
                + Street;
            }
        }
        public Gateway Gateway { get; set; }
        public string Locality { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public string State { get; set; } = string.Empty;
        public string Street { get; set; } = string.Empty;
        public InstallationMode InstallationMode { get; set;}
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public MonitoredLocation MonitoredLocation { get; set; }
        /// <summary>
        /// Operation and WasInstallationTypeSelectedByUser are kept out of the JSON form.
        /// </summary>
        [JsonIgnore]
        public Operation Operation { get; set;}
        [JsonIgnore]
        public bool WasInstallationTypeSelectedByUser { get; set; }
    }
}
