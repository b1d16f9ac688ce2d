/*
 * Drives a map shown in the web control by turning monitored locations and area gateways into a
 * GeoJSON FeatureCollection and injecting it, with the points' coordinates, into the page's
 * JavaScript. OnAppearing stores the data, asks the page to build the map and registers a "getmap"
 * callback. Only after the page answers "ready" does mapisready become true, so Reset calls made
 * earlier draw nothing. Current and ShowHeatMap replace the location list, switch the page's
 * heat-map flag and redraw through Reset. Marker clicks come back through the "markerclick"
 * callback and are raised as MonitorSelected for a matching location or gateway id.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    public partial class MapViewWithDetails : ContentView
    {
        private static readonly string TAG = "MapViewWithDetails";
        /// <summary>
        /// Changed only through HeatMapMode. OnAppearing passes it to GetMap, and when it is true
        /// Reset skips gateways; ShowHeatMap and Current leave it unchanged.
        /// </summary>
        private bool heatmapmode;
        /// <summary>
        /// Locations drawn by Reset and searched on marker clicks. Reset enumerates it once the map
        /// is ready, so it must be non-null by then.
        /// </summary>
        private List<MonitoredLocation> ls = null;

        /// <summary>
        /// Source of gateway positions and of the fallback area address; set only by OnAppearing.
        /// </summary>
        private AreaAddress areaassets = null;
        /// <summary>
        /// Connection state per gateway id, used for gateway marker colour and marker clicks; may
        /// be null.
        /// </summary>
        private List<GatewayInArea> _gateways = null;

        /// <summary>
        /// Set to true when the page reports "ready" and never set back to false.
        /// </summary>
        private bool mapisready = false;
        private FloorPlanWithDetailsViewModel vm;

        public event EventHandler<MonitorSelectedEventArgs> MonitorSelected;
        /// <summary>
        /// Any location or gateway whose id equals its MonitoredLocationId is sent with isanimated
        /// set.
        /// </summary>
        private Issue issue;

        public MapViewWithDetails(string areaid)
        {
            InitializeComponent();

            vm = new FloorPlanWithDetailsViewModel(areaid);
            BindingContext = vm;

            // The page passes back the clicked marker's id. Both lists are searched, so if a
            // location and a gateway share an id, MonitorSelected fires twice: once with location
            // set and once with gatewayinarea set.
            web.AddLocalCallback("markerclick", (string data) =>
            {
                if (ls != null && ls.Count > 0)
                {
                    var monitor = ls.Where(x => x.Id == data).FirstOrDefault();
                    if (monitor != null && MonitorSelected != null)
                    {
                        MonitorSelected(this, new MonitorSelectedEventArgs() { location = monitor });
                    }
                }

                if (_gateways != null && _gateways.Count > 0)
                {
                    var gtw = _gateways.Where(x => x.gatewayId == data).FirstOrDefault();
                    if (gtw != null && MonitorSelected != null)
                    {
                        MonitorSelected(this, new MonitorSelectedEventArgs() { gatewayinarea = gtw });
                    }
                }
            });
        }

        /// <summary>
        /// Turns heat-map display off in the page and redraws; areaassets and issue keep the values
        /// set by OnAppearing.
        /// </summary>
        public async Task Current(List<MonitoredLocation> tmp, List<GatewayInArea> tmpgtws)
        {
            ls = tmp;
            _gateways = tmpgtws;
            await web.InjectJavascriptAsync("setHeatMap(false)");

            await Reset();
        }

        public async Task Reset()
        {
            // Collects the position of every drawn point and is sent to LoadData alongside the
            // features.
            List<Bounds> bounds = new List<Bounds>();
            GeoData data = new GeoData() { type = "FeatureCollection", features = new List<Feature>() };

            if (mapisready)
            {
                if (!heatmapmode)
                {
                    // Gateways are drawn only when areaassets is set. A gateway with no matching
                    // asset is skipped, and one missing from _gateways is shown as not
                    // connected.
                    foreach (Gateway gtw in vm.AreaGateways)
                    {
                        if (areaassets != null && areaassets.Assets.Any(x => x.deviceId == gtw.GatewayId))
                        {
                            var gateway = areaassets.Assets.Where(x => x.deviceId == gtw.GatewayId).FirstOrDefault();
                            var gwio = _gateways?.Where(x => x.gatewayId == gtw.GatewayId).FirstOrDefault();

                            if (gateway.GpsLocation != null && gateway.GpsLocation.lat != 0 && gateway.GpsLocation.lng != 0)
                            {
                                // Status is GATEWAYGREEN only when a matching GatewayInArea exists
                                // and reports connected; a missing entry or a null _gateways gives
                                // GATEWAYRED.
                                Feature feature = new Feature() { type = "Feature", geometry = new Geometry() { type = "Point", coordinates = new List<Double>() { (double)gateway.GpsLocation.lng, (double)gateway.GpsLocation.lat } }, properties = new Properties() { id = gtw.GatewayId, isanimated = (issue != null && gtw.GatewayId == issue.MonitoredLocationId), active = true, name = "Gateway", movable = true, status = (gwio != null && gwio.connected == true ? "GATEWAYGREEN" : "GATEWAYRED") } };
                                data.features.Add(feature);
                                bounds.Add(new Bounds() { lat = (double)gateway.GpsLocation.lat, lng = (double)gateway.GpsLocation.lng });
                            }
                        }
                    }
                }

                // Locations are drawn in both modes. Each feature carries relativetomaximum and
                // its colour band, so the page can choose between status and heat-map styling.
                foreach (var x in ls)
                {
                    // A zero latitude or longitude is treated as no position, so that location is
                    // left off the map.
                    if (x.GpsLocation != null && x.GpsLocation.Lat != 0 && x.GpsLocation.Lng != 0)
                    {
                        Feature feature = new Feature() { type = "Feature", geometry = new Geometry() { type = "Point", coordinates = new List<Double>() { x.GpsLocation.Lng, x.GpsLocation.Lat } }, properties = new Properties() { id = x.Id, isanimated = (issue != null && x.Id == issue.MonitoredLocationId), name = x.Name, status = x.AggregatedStatus, active = x.Active, movable = true, accumulatedcount = x.AccumulatedCount, relativetomaximum = x.RelativeToMaximum, heatmapcolor = GetHeatMapColor(x.RelativeToMaximum), hassensormodemismatch = x.HasSensorModeMismatch } };
                        data.features.Add(feature);
                        bounds.Add(new Bounds() { lat = x.GpsLocation.Lat, lng = x.GpsLocation.Lng });
                    }
                }

                // Three cases. If any point was drawn, features and bounds are sent. If none was
                // drawn but the area address has a non-zero latitude, features are null and bounds
                // holds that single address point. Otherwise LoadData(null, null) is sent.
                if (bounds.Count > 0)
                {
                    string json = JsonConvert.SerializeObject(data);
                    await web.InjectJavascriptAsync("LoadData(" + json + ", " + JsonConvert.SerializeObject(bounds) + ")");
                }
                else if (areaassets != null && areaassets.address != null && areaassets.address.location != null && areaassets.address.location.lat != 0)
                {
                    bounds.Add(new Bounds() { lat = areaassets.address.location.lat, lng = areaassets.address.location.lng });
                    await web.InjectJavascriptAsync("LoadData(null, " + JsonConvert.SerializeObject(bounds) + ")");
                }
                else
                {
                    await web.InjectJavascriptAsync("LoadData(null, null)");
                }
            }
        }
        /// <summary>
        /// Maps a fraction of the maximum to a band: 0.7 gives RED, 0.5 gives ORANGE and 0.2 gives
        /// YELLOW. Zero, negative values and values above 1, such as 1.2, all fall through to
        /// GREEN.
        /// </summary>
        private string GetHeatMapColor(double relativeToMaximum)
        {
            if (relativeToMaximum > 0.66 && relativeToMaximum <= 1) return "RED";
            if (relativeToMaximum > 0.33 && relativeToMaximum <= 0.66) return "ORANGE";
            if (relativeToMaximum > 0 && relativeToMaximum <= 0.33) return "YELLOW";
            return "GREEN";
        }

        /// <summary>
        /// Switches the page to heat-map display and redraws with the new locations; _gateways is
        /// kept, and gateways are still drawn unless HeatMapMode is true.
        /// </summary>
        public async Task ShowHeatMap(List<MonitoredLocation> tmp)
        {
            ls = tmp;
            await web.InjectJavascriptAsync("setHeatMap(true)");
            await Reset();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. It waits 500 ms, injects GetMap with
        /// the current heat-map mode, and only then registers the "getmap" callback that later
        /// marks the map ready and draws.
        /// </summary>
        public async void OnAppearing(List<MonitoredLocation> tmp, AreaAddress areatmp, List<GatewayInArea> lsgtw = null, Issue _issue = null)
        {
            Log.Debug(TAG, ".OnAppearing");
            ls = tmp;
            areaassets = areatmp;
            _gateways = lsgtw;
            issue = _issue;
            await Task.Delay(500);

            await web.InjectJavascriptAsync("GetMap(" + (heatmapmode == true ? "true" : "false") + ")");
            web.AddLocalCallback("getmap", async (string data) =>
            {
                if (data == "ready")
                {
                    mapisready = true;
                    await Reset();
                }
            });
        }

        /// <summary>
        /// Must be set before OnAppearing to affect the GetMap argument; it is also read by every
        /// Reset to decide whether gateways are drawn.
        /// </summary>
        public bool HeatMapMode { get => heatmapmode; set => heatmapmode = value; }
    }
}
