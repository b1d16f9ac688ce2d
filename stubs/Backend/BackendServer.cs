// Stand-in for the app's three backend services, which can't be had here: customer management
// (areas, assets, master data, floor plans, FSN), dashboard (monitored locations, device
// messages, surveys, issues) and user management (login, token, privacy policy). One in-memory
// ASP.NET Core server on 127.0.0.1 serves all three, seeded from seed.json beside it.
// Start alone: dotnet run --project stubs/Backend -- --port 5080 [--seed FILE]
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using static SELDALIX.Backend.Store;

namespace SELDALIX.Backend
{
    public static class BackendServer
    {
        public static void Main(string[] args)
        {
            int port = Array.IndexOf(args, "--port"), seed = Array.IndexOf(args, "--seed");
            var app = Start(port >= 0 ? int.Parse(args[port + 1]) : 5080, seed >= 0 ? args[seed + 1] : null);
            Console.WriteLine("Backend stand-in listening on " + string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }

        /// <summary>Starts the server on 127.0.0.1:port (0 picks a free port, see app.Urls).</summary>
        public static WebApplication Start(int port, string seedPath = null)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            Map(app, new Store(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json")));
            app.Start();
            return app;
        }

        static IResult Json(JsonNode n, int status = 200) => Results.Text(n.ToJsonString(), "application/json", null, status);
        static IResult Ok() => Json(new JsonObject { ["success"] = true });
        static IResult Err(int status, string message) => Json(new JsonObject { ["success"] = false, ["message"] = message, ["data"] = new JsonArray() }, status);
        static string R(HttpContext c, string key) => c.Request.RouteValues[key] as string;
        static string Q(HttpContext c, string key) => c.Request.Query[key].ToString();
        static JsonArray Nodes(System.Collections.Generic.IEnumerable<JsonNode> items) => new JsonArray(items.ToArray());

        static void Map(WebApplication app, Store s)
        {
            // Every JSON call: the body read case-insensitively (the app sends PascalCase and camelCase), one call at a time.
            void On(string method, string pattern, Func<HttpContext, JsonObject, IResult> handler) =>
                app.MapMethods(pattern, new[] { method }, async (HttpContext c) =>
                {
                    var text = await new StreamReader(c.Request.Body).ReadToEndAsync();
                    JsonObject body;
                    try { body = text.TrimStart().StartsWith("{") ? JsonNode.Parse(text, new JsonNodeOptions { PropertyNameCaseInsensitive = true }).AsObject() : new JsonObject(); }
                    catch (JsonException) { return Err(400, "Malformed JSON"); }
                    lock (s) return handler(c, body);
                });
            // Paths listed under "retiredPaths" in the seed answer 410, as an API version no longer supported does.
            var retired = s.List("retiredPaths").Select(Str).ToList();
            app.Use(async (c, next) =>
            {
                if (retired.Any(p => string.Equals(p, c.Request.Path.Value, StringComparison.OrdinalIgnoreCase)))
                    await Err(410, "This API version is no longer supported").ExecuteAsync(c);
                else
                    await next(c);
            });
            // The app leaves the customer segment empty where it has no customer e-mail ("/customers//areas/..."): any value is taken.
            app.Use((c, next) =>
            {
                c.Request.Path = new PathString(c.Request.Path.Value.Replace("//", "/-/"));
                return next(c);
            });
            app.UseRouting();
            app.MapFallback(() => Err(404, "Unknown path"));

            // ---- user management ----
            JsonObject Auth(JsonObject u, string token) => new JsonObject
            {
                ["success"] = true, ["token"] = token, ["permissions"] = Str(u["permissions"]),
                ["isPrivacyPolicyAccepted"] = Bool(u["isPrivacyPolicyAccepted"]), ["metaData"] = u["metaData"].DeepClone()
            };
            On("POST", "/SELDALIX/UserMgmt/authenticate", (c, b) =>
            {
                var u = s.User(Str(b["login"]));
                if (u == null || Str(u["password"]) != Str(b["password"]))
                    return Err(401, "Invalid user or password");
                if (Bool(u["locked"]))
                    return Err(423, "User is locked");
                var token = Guid.NewGuid().ToString("N");
                s.Tokens[token] = u;
                return Json(Auth(u, token));
            });
            On("POST", "/SELDALIX/UserMgmt/forgotpassword", (c, b) =>
                s.User(Str(b["Email"])) == null ? Err(404, "No user has this e-mail address") : Json(new JsonObject { ["success"] = true }));
            On("GET", "/SELDALIX/UserMgmt/token/{token}", (c, b) =>
                s.Tokens.TryGetValue(R(c, "token"), out var u) ? Json(Auth(u, R(c, "token"))) : Err(401, "Invalid or expired token"));
            On("PUT", "/SELDALIX/UserMgmt/user/{email}/update", (c, b) =>
            {
                if (!s.Tokens.TryGetValue(Q(c, "token"), out var u) || s.User(R(c, "email")) != u)
                    return Err(401, "Invalid or expired token");
                u["isPrivacyPolicyAccepted"] = Bool(b["IsPrivacyPolicyAccepted"]);
                return Ok();
            });

            // ---- customer management: areas ----
            JsonObject Out(JsonObject area, string baseUrl)
            {
                var o = area.DeepClone().AsObject();
                foreach (var a in Under(o))
                {
                    a.Remove("postal");
                    a.Remove("assignedTechnicians");
                    if (!string.IsNullOrEmpty(Str(a["floorPlanId"])))
                        a["floorPlanUrl"] = baseUrl + "/floorplans/" + Uri.EscapeDataString(Str(a["floorPlanId"]));
                }
                return o;
            }
            On("GET", "/SELDALIX/mobileapp/areas", (c, b) =>
            {
                var u = s.UserOf(c.Request);
                if (u == null)
                    return Err(401, "Invalid or expired token");
                var assigned = Csv(u["metaData"]?["assignedAreas"]);
                var baseUrl = $"{c.Request.Scheme}://{c.Request.Host}";
                return Json(Nodes(s.List("areas").OfType<JsonObject>().Where(a => assigned.Contains(Str(a["id"]))).Select(a => Out(a, baseUrl))));
            });
            On("GET", "/customers/{cid}/areas", (c, b) =>
            {
                var root = s.Area(R(c, "cid"));
                if (root == null)
                    return Err(404, "Unknown area " + R(c, "cid"));
                return Json(Nodes(Under(root).Skip(1).Select(a => new JsonObject { ["id"] = Str(a["id"]), ["address"] = Postal(a).DeepClone() })));
            });
            On("GET", "/customers/{cid}/areas/{aid}", (c, b) =>
            {
                var a = s.Area(R(c, "aid"));
                if (a == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                return Json(new JsonObject
                {
                    ["id"] = Str(a["id"]), ["name"] = Str(a["name"]),
                    ["address"] = new JsonObject { ["location"] = Postal(a)["location"]?.DeepClone() },
                    ["assets"] = Nodes(Arr(a, "assets").OfType<JsonObject>().Select(x => new JsonObject
                    {
                        ["assetId"] = Str(x["assetId"]), ["areaId"] = Str(a["id"]), ["deviceId"] = Str(x["deviceId"]),
                        ["deviceVariant"] = Str(x["deviceVariant"]), ["monitoredLocationName"] = Str(x["monitoredLocationName"]),
                        ["floorPlanPosition"] = new JsonObject { ["x"] = Num(x["floorPlanPositionX"]) ?? 0, ["y"] = Num(x["floorPlanPositionY"]) ?? 0 },
                        ["gpsLocation"] = new JsonObject { ["lat"] = Num(x["LocationLatitude"]), ["lng"] = Num(x["LocationLongitude"]) }
                    }))
                });
            });
            On("POST", "/customers/{cid}/areas", (c, b) =>
            {
                var parent = s.Area(R(c, "cid"));
                if (parent == null)
                    return Err(404, "Unknown area " + R(c, "cid"));
                var fp = Str(b["floorPlanFileName"]);
                if (string.IsNullOrEmpty(Str(b["name"])) || !string.IsNullOrEmpty(fp) && !s.FloorPlans.ContainsKey(fp))
                    return Err(400, "A name and a known floor plan are required");
                var id = s.NewId("Area");
                var area = new JsonObject
                {
                    ["id"] = id, ["name"] = Str(b["name"]), ["areaType"] = Str(b["areaType"]) ?? "ROOM", ["status"] = "active",
                    ["timeZoneId"] = Str(parent["timeZoneId"]), ["floorPlanId"] = fp, ["assets"] = new JsonArray(), ["areas"] = new JsonArray()
                };
                if (b["address"] is JsonObject ad)
                {
                    area["postal"] = ad.DeepClone();
                    area["address"] = string.Join(", ", new[] { "address1", "city", "zipCode", "country" }.Select(k => Str(ad[k])).Where(v => !string.IsNullOrEmpty(v)));
                }
                Arr(parent, "areas").Add(area);
                return Results.Text(id, "text/plain", null, 201);
            });
            On("POST", "/customers/{cid}/areas/{aid}/assignedtechnicians", (c, b) =>
            {
                var a = s.Area(R(c, "aid"));
                var u = s.User(Str(b["userEmail"]));
                if (a == null || u == null)
                    return Err(404, "Unknown area or user");
                Arr(a, "assignedTechnicians").Add(Str(u["login"]));
                return Ok();
            });

            // ---- customer management: assets and gateways ----
            // A new sensor's monitor is ready when a connected gateway serves its area.
            JsonObject Installed(JsonObject area) => new JsonObject
            {
                ["monitorReady"] = Arr(area, "assets").OfType<JsonObject>().Any(x => IsGateway(x) && Bool(s.Gateway(Str(x["deviceId"]))?["connected"])),
                ["monitorConfigured"] = 1
            };
            On("POST", "/customers/{cid}/areas/{aid}/v2/assets", (c, b) =>
            {
                var area = s.Area(R(c, "aid"));
                if (area == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                string id = Str(b["DeviceId"]), variant = Str(b["DeviceVariant"]), name = Str(b["MonitoredLocationName"]);
                var asset = new JsonObject
                {
                    ["deviceId"] = id, ["deviceVariant"] = variant, ["Comment"] = Str(b["Comment"]),
                    ["floorPlanPositionX"] = Num(b["FloorPlanPositionX"]) ?? 0, ["floorPlanPositionY"] = Num(b["FloorPlanPositionY"]) ?? 0,
                    ["LocationLatitude"] = Num(b["LocationLatitude"]), ["LocationLongitude"] = Num(b["LocationLongitude"])
                };
                if (string.IsNullOrEmpty(id) || !IsGateway(asset) && s.Variant(variant) == null)
                    return Err(400, "A device id and a known device variant are required");
                if (s.Asset(id) is JsonObject old)
                    s.Remove(old); // a redeploy moves the device here
                if (!IsGateway(asset))
                {
                    asset["assetId"] = Str(b["AssetId"]);
                    asset["monitoredLocationName"] = name;
                    var locations = s.Locations(Str(area["id"]));
                    // An inactive location of that name is reinstalled; otherwise a new one is made.
                    var ml = locations.FirstOrDefault(m => Str(m["name"]) == name && (!Bool(m["active"]) || Str(m["deviceId"]) == id));
                    if (ml == null)
                        s.List("monitoredLocations").Add(ml = new JsonObject { ["id"] = s.NewId("MonitoredLocation"), ["name"] = name, ["areaId"] = Str(area["id"]) });
                    ml["deviceId"] = id;
                    ml["deviceVariant"] = variant;
                    ml["active"] = true;
                    ml["floorPlanPosition"] = new JsonObject { ["x"] = Num(asset["floorPlanPositionX"]), ["y"] = Num(asset["floorPlanPositionY"]) };
                    ml["gpsLocation"] = asset["LocationLatitude"] == null ? null : new JsonObject { ["lat"] = Num(asset["LocationLatitude"]), ["lng"] = Num(asset["LocationLongitude"]) };
                }
                Arr(area, "assets").Add(asset);
                return Json(Installed(area), 201);
            });
            IResult Delete(HttpContext c, string id)
            {
                var area = s.Area(R(c, "aid"));
                var asset = area == null ? null : Arr(area, "assets").OfType<JsonObject>().FirstOrDefault(x => Str(x["deviceId"]) == id);
                if (asset == null)
                    return Err(404, $"Unknown device {id} in area {R(c, "aid")}");
                s.Remove(asset);
                return Json(new JsonObject { ["monitorReady"] = false, ["monitorConfigured"] = 0 });
            }
            On("DELETE", "/customers/{cid}/areas/{aid}/assets/{sid}", (c, b) => Delete(c, R(c, "sid")));
            On("DELETE", "/customers/{cid}/areas/{aid}/v2/assets/{sid}", (c, b) => Delete(c, R(c, "sid")));
            On("POST", "/customers/{cid}/areas/{aid}/assets/{sid}", (c, b) =>
            {
                var area = s.Area(R(c, "aid"));
                var asset = area == null ? null : Arr(area, "assets").OfType<JsonObject>().FirstOrDefault(x => Str(x["deviceId"]) == R(c, "sid"));
                var newId = Str(b["NewDeviceId"]);
                if (asset == null)
                    return Err(404, $"Unknown device {R(c, "sid")} in area {R(c, "aid")}");
                if (string.IsNullOrEmpty(newId) || s.Asset(newId) != null)
                    return Err(400, $"Device {newId} is missing or already installed");
                foreach (var m in s.Locations(Str(area["id"])).Where(m => Bool(m["active"]) && Str(m["deviceId"]) == R(c, "sid")))
                    m["deviceId"] = newId;
                asset["deviceId"] = newId;
                return Json(Installed(area));
            });
            On("GET", "/v2/masterdata/devicevariants", (c, b) => Json(s.List("deviceVariants")));
            On("GET", "/v2/masterdata/species", (c, b) => Json(s.List("species")));

            // ---- customer management: floor plans ----
            app.MapPost("/floorplans", async (HttpContext c) =>
            {
                var bytes = new MemoryStream();
                await c.Request.Body.CopyToAsync(bytes);
                if (bytes.Length == 0)
                    return Err(400, "Empty floor plan");
                lock (s)
                {
                    var id = s.NewId("fp");
                    s.FloorPlans[id] = bytes.ToArray();
                    return Results.Text(id, "text/plain", null, 201);
                }
            });
            app.MapGet("/floorplans/{id}", (string id) =>
            {
                lock (s) return s.FloorPlans.TryGetValue(id, out var image) ? Results.Bytes(image, "image/png") : Err(404, "Unknown floor plan " + id);
            });

            // ---- customer management: flexible sensor networks ----
            JsonObject FsnGateway(JsonObject b) => s.Asset(Str(b["gatewayId"])) is JsonObject g && IsGateway(g) && Bool(AreaOf(g)["isFlexibleSensorNetwork"]) ? g : null;
            On("POST", "/fsn/redeploy", (c, b) =>
            {
                var gateway = FsnGateway(b);
                if (gateway == null)
                    return Err(404, "Unknown FSN gateway " + Str(b["gatewayId"]));
                var old = AreaOf(gateway);
                var root = Root(old);
                var postal = new JsonObject { ["location"] = new JsonObject { ["lat"] = Num(b["lat"]), ["lng"] = Num(b["lng"]) } };
                foreach (var k in new[] { "address1", "city", "state", "zipCode", "country" })
                    postal[k] = Str(b[k]);
                var area = new JsonObject
                {
                    ["id"] = s.NewId("Area"), ["name"] = Str(b["areaName"]), ["areaType"] = "FSN", ["isFlexibleSensorNetwork"] = true, ["status"] = "active",
                    ["address"] = string.Join(", ", new[] { "address1", "city", "zipCode", "country" }.Select(k => Str(postal[k])).Where(v => !string.IsNullOrEmpty(v))),
                    ["timeZoneId"] = Str(old["timeZoneId"]), ["postal"] = postal, ["assets"] = new JsonArray(), ["areas"] = new JsonArray()
                };
                Arr(Parent(old) ?? root, "areas").Add(area); // the new pickup place joins the old one's network
                foreach (var x in Arr(old, "assets").ToList())
                {
                    Arr(old, "assets").Remove(x);
                    Arr(area, "assets").Add(x);
                }
                foreach (var m in s.Locations(Str(old["id"])))
                    m["areaId"] = Str(area["id"]);
                gateway["LocationLatitude"] = Num(b["lat"]);
                gateway["LocationLongitude"] = Num(b["lng"]);
                old["status"] = "inactive";
                return Json(new JsonObject
                {
                    ["id"] = Str(area["id"]), ["name"] = Str(area["name"]), ["areaType"] = "FSN", ["customerId"] = Str(root["id"]), ["address"] = Str(area["address"]),
                    ["assets"] = Nodes(Arr(area, "assets").OfType<JsonObject>().Where(x => !IsGateway(x)).Select(x => x.DeepClone()))
                });
            });
            On("POST", "/fsn/retrieve", (c, b) =>
            {
                var gateway = FsnGateway(b);
                if (gateway == null || Str(AreaOf(gateway)["status"]) != "active")
                    return Err(404, "Unknown FSN gateway " + Str(b["gatewayId"]));
                // The pickup place closes; the retrieved gateway keeps its sensors for a later redeploy.
                var area = AreaOf(gateway);
                foreach (var m in s.Locations(Str(area["id"])))
                    m["active"] = false;
                area["status"] = "inactive";
                return Ok();
            });

            // ---- dashboard: monitored locations ----
            JsonObject Ml(JsonObject m)
            {
                var o = m.DeepClone().AsObject();
                o["aggregatedStatus"] = s.StatusOf(m);
                // As for a device installed without one, a location with no floor-plan position is at 0,0.
                o["floorPlanPosition"] ??= new JsonObject { ["x"] = 0, ["y"] = 0 };
                return o;
            }
            JsonObject MsgOut(JsonObject msg, string variant)
            {
                var o = msg.DeepClone().AsObject();
                bool fp = Bool(msg["falsePositive"]);
                o["falsePositive"] = fp;
                o["DeviceVariant"] = variant;
                o["Time_Of_Arrival_Dt"] = Str(msg["Time_Of_Arrival"]);
                // What the dashboard shows for a message: its kind, and a line describing it.
                var label = IsCapture(msg) ? "Capture" : "Status";
                o["label"] = label;
                o["displayString"] = $"{label} from {Str(msg["Device_ID"])} at {Str(msg["Time_Of_Arrival"])}";
                JsonObject Action(string label, bool markAs) => new JsonObject { ["label"] = label, ["arguments"] = new JsonObject { ["falsePositive"] = markAs } };
                if (IsCapture(msg))
                    o["actions"] = fp ? new JsonArray(Action("CAPTURE", false)) : new JsonArray(Action("NO CAPTURE", true), Action("EDIT QUANTITY", true));
                return o;
            }
            On("GET", "/areas/{aid}/monitoredlocations", (c, b) =>
            {
                if (s.Area(R(c, "aid")) == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                var status = Q(c, "status");
                // "active" and "inactive" pick those locations; any other status (the app sends "status: all") gives all.
                var list = s.Locations(R(c, "aid")).Where(m => status != "active" && status != "inactive" || Bool(m["active"]) == (status == "active"));
                return Json(new JsonObject { ["monitoredLocation"] = Nodes(list.Select(Ml)) });
            });
            On("GET", "/areas/{aid}/monitoredlocations/historic", (c, b) =>
            {
                if (s.Area(R(c, "aid")) == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                var types = new JsonArray(new JsonObject { ["name"] = "Captures", ["value"] = "capture" }, new JsonObject { ["name"] = "All messages", ["value"] = "all" });
                string variant = Q(c, "deviceVariant"), ev = Q(c, "eventType") is { Length: > 0 } e ? e : "capture";
                if (ev != "capture" && ev != "all")
                    return Err(400, "Unknown event type " + ev);
                // An unescaped "+02:00" offset arrives as " 02:00".
                DateTimeOffset? from = Time(Q(c, "from").Replace(' ', '+')), to = Time(Q(c, "to").Replace(' ', '+'));
                bool since = string.Equals(Q(c, "sinceLastServiceDate"), "true", StringComparison.OrdinalIgnoreCase);
                var list = s.Locations(R(c, "aid")).Where(m => Bool(m["active"]) && (variant == "" || Str(m["deviceVariant"]) == variant)).ToList();
                var counts = list.Select(m => s.Messages(Str(m["deviceId"])).Count(msg =>
                    (ev == "all" || IsCapture(msg) && !Bool(msg["falsePositive"]))
                    && !(Time(msg["Time_Of_Arrival"]) < from) && !(Time(msg["Time_Of_Arrival"]) > to) && (!since || Since(msg, m)))).ToList();
                int max = counts.DefaultIfEmpty(0).Max();
                return Json(new JsonObject
                {
                    ["monitoredLocations"] = new JsonObject
                    {
                        ["monitoredLocation"] = Nodes(list.Select((m, i) =>
                        {
                            var o = Ml(m);
                            o["accumulatedCount"] = counts[i];
                            o["relativeToMaximum"] = max == 0 ? 0 : (double)counts[i] / max;
                            o["eventType"] = ev;
                            return o;
                        }))
                    },
                    ["eventTypes"] = types, ["defaultEventType"] = types[0].DeepClone(), ["currentEventType"] = ev
                });
            });
            On("GET", "/areas/{aid}/monitoredlocations/{mlId}", (c, b) =>
            {
                var m = s.Location(R(c, "mlId"));
                if (m == null || Str(m["areaId"]) != R(c, "aid"))
                    return Err(404, "Unknown monitored location " + R(c, "mlId"));
                var o = Ml(m);
                var msgs = s.Messages(Str(m["deviceId"]));
                var asset = Bool(m["active"]) ? s.Asset(Str(m["deviceId"])) : null;
                var last = msgs.FirstOrDefault();
                var capture = msgs.FirstOrDefault(x => IsCapture(x) && Since(x, m));
                o["assetId"] = Str(asset?["assetId"]);
                o["deviceType"] = Str(s.Variant(Str(m["deviceVariant"]))?["deviceType"]);
                o["messages"] = Nodes(msgs.Select(x => MsgOut(x, Str(m["deviceVariant"]))));
                o["status"] = new JsonObject
                {
                    ["batteryLevel"] = Str(last?["Battery_Voltage"]), ["capture"] = capture != null && !Bool(capture["falsePositive"]),
                    ["connected"] = Bool(s.Gateway(Str(last?["Gateway_ID"]))?["connected"]), ["probeConnected"] = Bool(last?["Probe_Connected"]),
                    ["falsePositiveCapture"] = capture != null && Bool(capture["falsePositive"]), ["submerged"] = false, ["lidOpen"] = false
                };
                return Json(o);
            });
            // The map page passes the sensor id where the location id belongs, so both are looked up.
            IResult Gps(HttpContext c, string id, double? lat, double? lng, int status)
            {
                var locations = s.Locations(R(c, "aid"));
                var m = locations.FirstOrDefault(x => Str(x["id"]) == id) ?? locations.FirstOrDefault(x => Bool(x["active"]) && Str(x["deviceId"]) == id);
                if (m == null)
                    return Err(404, "Unknown monitored location " + id);
                if (lat == null || lng == null)
                    return Err(400, "lat and lng are required");
                m["gpsLocation"] = new JsonObject { ["lat"] = lat, ["lng"] = lng };
                if (Bool(m["active"]) && s.Asset(Str(m["deviceId"])) is JsonObject asset)
                {
                    asset["LocationLatitude"] = lat;
                    asset["LocationLongitude"] = lng;
                }
                return Json(new JsonObject { ["success"] = true }, status);
            }
            On("PUT", "/areas/{aid}/monitoredlocations/{mlId}/gpslocation", (c, b) => Gps(c, R(c, "mlId"), Num(b["lat"]), Num(b["lng"]), 200));
            // Customer management's form takes the position in the query; its v2 form joins the query on with '&' instead of '?'.
            IResult GpsQuery(HttpContext c, JsonObject b)
            {
                var parts = R(c, "mlId").Split('&');
                string P(string k) => Q(c, k) is { Length: > 0 } v ? v : parts.Skip(1).Select(x => x.Split('=')).FirstOrDefault(x => x[0] == k)?.Last();
                return Gps(c, parts[0], Num(P("latitude")), Num(P("longitude")), 201);
            }
            On("POST", "/customers/{cid}/areas/{aid}/MonitoredLocations/{mlId}", GpsQuery);
            On("POST", "/customers/{cid}/areas/{aid}/v2/MonitoredLocations/{mlId}", GpsQuery);
            On("GET", "/areas/{aid}/gateways", (c, b) =>
            {
                var area = s.Area(R(c, "aid"));
                if (area == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                return Json(Nodes(Arr(area, "assets").OfType<JsonObject>().Where(IsGateway).Select(x =>
                    s.Gateway(Str(x["deviceId"]))?.DeepClone() ?? new JsonObject { ["gatewayId"] = Str(x["deviceId"]), ["connected"] = false })));
            });

            // ---- dashboard: devices and their messages ----
            On("GET", "/v2/devices/{sid}/messages", (c, b) =>
            {
                var id = R(c, "sid");
                var msgs = s.Messages(id);
                var asset = s.Asset(id);
                if (asset == null && msgs.Count == 0)
                    return Err(404, "Unknown device " + id);
                if (string.Equals(Q(c, "latest"), "true", StringComparison.OrdinalIgnoreCase))
                    msgs = msgs.Take(1).ToList();
                var variant = Str(asset?["deviceVariant"]) ?? Str(s.List("monitoredLocations").OfType<JsonObject>().FirstOrDefault(m => Str(m["deviceId"]) == id)?["deviceVariant"]);
                return Json(new JsonObject { ["messages"] = Nodes(msgs.Select(m => MsgOut(m, variant))) });
            });
            On("POST", "/v2/devices/{sid}", (c, b) =>
            {
                var asset = s.Asset(R(c, "sid"));
                var variant = Str(b["deviceVariant"]);
                if (asset == null)
                    return Err(404, "Unknown device " + R(c, "sid"));
                if (s.Variant(variant) == null)
                    return Err(400, "Unknown device variant " + variant);
                asset["deviceVariant"] = variant;
                foreach (var m in s.Locations(Str(AreaOf(asset)["id"])).Where(m => Bool(m["active"]) && Str(m["deviceId"]) == R(c, "sid")))
                    m["deviceVariant"] = variant;
                return Ok();
            });
            On("POST", "/v2/devices/{sid}/asset", (c, b) =>
            {
                var asset = s.Asset(R(c, "sid"));
                if (asset == null)
                    return Err(404, "Unknown device " + R(c, "sid"));
                asset["assetId"] = Str(b["assetId"]);
                return Ok();
            });
            JsonObject Message(HttpContext c, string deviceId, string time)
            {
                var m = s.Location(R(c, "mlId"));
                return m == null ? null : s.Messages(deviceId ?? Str(m["deviceId"])).FirstOrDefault(x => Time(x["Time_Of_Arrival"]) == Time(time) && Time(time) != null);
            }
            On("POST", "/devicemessages/SELDALIX/v2/{mlId}/MarkAsFalsePositive", (c, b) =>
            {
                var msg = Message(c, Str(b["deviceId"]), Str(b["timestamp"]));
                if (msg == null)
                    return Err(404, "Unknown message");
                if (!IsCapture(msg))
                    return Err(400, "Only a capture can be marked");
                msg["falsePositive"] = Bool(b["falsePositive"]);
                return Ok();
            });
            On("POST", "/devicemessages/SELDALIX/v2/{mlId}/speciesQuantities", (c, b) =>
            {
                var msg = Message(c, Str(b["deviceId"]), Str(b["msgTimeOfArrival"]));
                if (msg == null)
                    return Err(404, "Unknown message");
                var species = b["speciesQuantity"] as JsonObject ?? new JsonObject();
                var unknown = species.Select(p => p.Key).FirstOrDefault(k => !s.List("species").OfType<JsonObject>().Any(x => Str(x["name"]) == k));
                if (unknown != null)
                    return Err(400, "Unknown species " + unknown);
                msg["speciesQuantity"] = new JsonObject { ["speciesQty"] = species.DeepClone(), ["otherQty"] = (b["otherQuantity"] as JsonObject ?? new JsonObject()).DeepClone() };
                return Ok();
            });

            // ---- dashboard: surveys and issues ----
            On("GET", "/areas/{aid}/surveys", (c, b) =>
            {
                if (s.Area(R(c, "aid")) == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                return Json(Nodes(s.List("surveys").OfType<JsonObject>().Where(x => Str(x["areaId"]) == R(c, "aid")).Select(x => new JsonObject
                {
                    ["id"] = x["id"].DeepClone(), ["areaId"] = Str(x["areaId"]), ["areaName"] = Str(x["areaName"]), ["created"] = x["created"].DeepClone()
                })));
            });
            On("POST", "/areas/{aid}/surveys", (c, b) =>
            {
                var area = s.Area(R(c, "aid"));
                if (area == null)
                    return Err(404, "Unknown area " + R(c, "aid"));
                if (b["survey"] is not JsonObject survey)
                    return Err(400, "A survey is required");
                int id = s.List("surveys").OfType<JsonObject>().Select(x => (int)Num(x["id"])).DefaultIfEmpty(0).Max() + 1;
                var messages = (b["messages"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select((m, i) =>
                {
                    var o = m.DeepClone().AsObject();
                    o["Id"] = i + 1;
                    o["SurveyId"] = id;
                    return o;
                });
                s.List("surveys").Add(new JsonObject
                {
                    ["id"] = id, ["areaId"] = Str(area["id"]), ["areaName"] = Str(area["name"]),
                    ["created"] = (Time(survey["Created"]) ?? DateTimeOffset.UtcNow).ToUnixTimeSeconds(), ["messages"] = Nodes(messages)
                });
                return Json(new JsonObject { ["success"] = true, ["id"] = id }, 201);
            });
            On("GET", "/areas/{aid}/surveys/{sid}", (c, b) =>
            {
                var survey = s.List("surveys").OfType<JsonObject>().FirstOrDefault(x => Str(x["areaId"]) == R(c, "aid") && Str(x["id"]) == R(c, "sid"));
                return survey == null ? Err(404, "Unknown survey " + R(c, "sid")) : Json(survey["messages"]);
            });
            On("GET", "/issues", (c, b) =>
            {
                var u = s.UserOf(c.Request);
                if (u == null)
                    return Err(401, "Invalid or expired token");
                var customers = Csv(u["metaData"]?["affiliationCustomers"]).Concat(Csv(u["metaData"]?["assignedAreas"]));
                var status = Q(c, "status");
                return Json(Nodes(s.List("issues").OfType<JsonObject>()
                    .Where(i => customers.Contains(Str(i["customerId"])) && (status == "" || Str(i["status"]) == status)).Select(i => i.DeepClone())));
            });
            On("POST", "/issues/{id}/servicedeskticket", (c, b) =>
            {
                // An issue groups the alerts of one monitored location (or gateway), whose id names it.
                var issue = s.List("issues").OfType<JsonObject>().FirstOrDefault(i => Str(i["monitoredLocationId"]) == R(c, "id"));
                if (issue == null)
                    return Err(404, "Unknown issue " + R(c, "id"));
                issue["replacementRequested"] = true; // what the app reads as Issue.ReplacementRequested
                return Json(new JsonObject { ["success"] = true }, 201);
            });
        }
    }
}
