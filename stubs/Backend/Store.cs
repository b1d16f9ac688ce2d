// Stand-in for the backend services' data: the users, customer area trees, devices, monitored
// locations, device messages, issues, surveys and floor plans that the three services hold, kept
// in memory and loaded from seed.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace SELDALIX.Backend
{
    public class Store
    {
        public readonly JsonObject Data;
        public readonly Dictionary<string, byte[]> FloorPlans = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, JsonObject> Tokens = new Dictionary<string, JsonObject>();
        int next = 100;

        public Store(string seedPath)
        {
            Data = JsonNode.Parse(File.ReadAllText(seedPath)).AsObject();
            var dir = Path.GetDirectoryName(Path.GetFullPath(seedPath));
            foreach (var fp in Data["floorPlans"].AsObject())
                FloorPlans[fp.Key] = File.ReadAllBytes(Path.Combine(dir, Str(fp.Value)));
        }

        public JsonArray List(string key) => Arr(Data, key);
        public string NewId(string prefix) => prefix + "-" + ++next;

        public static IEnumerable<JsonObject> Under(JsonObject area) => new[] { area }.Concat(Arr(area, "areas").OfType<JsonObject>().SelectMany(Under));
        public List<JsonObject> Areas() => List("areas").OfType<JsonObject>().SelectMany(Under).ToList();
        public JsonObject Area(string id) => Areas().FirstOrDefault(a => Str(a["id"]) == id);
        /// <summary>An area sits in its parent's "areas" array; a root sits in the store's.</summary>
        public static JsonObject Parent(JsonObject area) => area.Parent?.Parent is JsonObject p && p.ContainsKey("areaType") ? p : null;
        public static JsonObject Root(JsonObject area) => Parent(area) is JsonObject p ? Root(p) : area;
        /// <summary>Postal address and GPS of an area, inherited from the nearest ancestor that has one.</summary>
        public static JsonObject Postal(JsonObject area) => area["postal"] as JsonObject ?? (Parent(area) is JsonObject p ? Postal(p) : new JsonObject());
        public static JsonObject AreaOf(JsonObject asset) => (JsonObject)asset.Parent.Parent;

        public JsonObject Asset(string deviceId) => Areas().SelectMany(a => Arr(a, "assets").OfType<JsonObject>()).FirstOrDefault(x => Str(x["deviceId"]) == deviceId);
        public JsonObject Variant(string value) => List("deviceVariants").OfType<JsonObject>().FirstOrDefault(v => Str(v["value"]) == value);
        public JsonObject Gateway(string id) => List("gateways").OfType<JsonObject>().FirstOrDefault(g => Str(g["gatewayId"]) == id);
        public JsonObject Location(string id) => List("monitoredLocations").OfType<JsonObject>().FirstOrDefault(m => Str(m["id"]) == id);
        public List<JsonObject> Locations(string areaId) => List("monitoredLocations").OfType<JsonObject>().Where(m => Str(m["areaId"]) == areaId).ToList();
        /// <summary>A device's messages, newest first.</summary>
        public List<JsonObject> Messages(string deviceId) => List("messages").OfType<JsonObject>()
            .Where(m => Str(m["Device_ID"]) == deviceId).OrderByDescending(m => Time(m["Time_Of_Arrival"])).ToList();
        public JsonObject User(string login) => List("users").OfType<JsonObject>().FirstOrDefault(u => string.Equals(Str(u["login"]), login, StringComparison.OrdinalIgnoreCase));

        public JsonObject UserOf(HttpRequest request)
        {
            var auth = request.Headers.Authorization.ToString();
            var token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : auth;
            return Tokens.TryGetValue(token, out var user) ? user : null;
        }

        /// <summary>Takes a device off its area; its monitored location stays, inactive, for a later reinstall.</summary>
        public void Remove(JsonObject asset)
        {
            var area = AreaOf(asset);
            Arr(area, "assets").Remove(asset);
            foreach (var m in Locations(Str(area["id"])).Where(m => Str(m["deviceId"]) == Str(asset["deviceId"])))
                m["active"] = false;
        }

        public static bool IsGateway(JsonObject asset) => string.Equals(Str(asset["deviceVariant"]), "Gateway", StringComparison.OrdinalIgnoreCase);
        /// <summary>Message types 2 and 7 are captures.</summary>
        public static bool IsCapture(JsonObject msg) => Str(msg["Message_Type"]) is "2" or "7";
        public static bool Since(JsonObject msg, JsonObject location) => location?["lastServiceDate"] == null || Time(msg["Time_Of_Arrival"]) >= Time(location["lastServiceDate"]);

        /// <summary>RED: a capture since the last service not marked false positive; YELLOW: never heard from; GREEN otherwise.</summary>
        public string StatusOf(JsonObject location)
        {
            var msgs = Messages(Str(location["deviceId"]));
            if (msgs.Any(m => IsCapture(m) && !Bool(m["falsePositive"]) && Since(m, location)))
                return "RED";
            return msgs.Count == 0 ? "YELLOW" : "GREEN";
        }

        public static JsonArray Arr(JsonObject o, string key) => o[key] as JsonArray ?? (JsonArray)(o[key] = new JsonArray());
        public static string Str(JsonNode n) => n == null ? null : n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();
        public static double? Num(JsonNode n) => double.TryParse(Str(n), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;
        public static bool Bool(JsonNode n) => n?.GetValueKind() == JsonValueKind.True;
        public static DateTimeOffset? Time(JsonNode n) => DateTimeOffset.TryParse(Str(n), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var t) ? t : null;
        public static string[] Csv(JsonNode n) => (Str(n) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }
}
