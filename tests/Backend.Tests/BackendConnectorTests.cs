using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class BackendConnectorTests
    {
        [Fact]
        public async Task LoginHandsOutATokenThatVerifies()
        {
            // Each test gets its own store and server; disposal stops the server when the test
            // ends.
            using var b = new Backend();
            var login = await b.Login();

            // The token from login is fed straight back, so a token the server did not issue would
            // fail here.
            var verified = await b.Bc.VerifyToken(new VerifyTokenRequest { AuthenticationToken = login.Token });

            Assert.True(login.Success);
            // This is the affiliation the test server returns for the logged-in technician.
            Assert.Equal("pco", verified.MetaData.Affiliation);
        }

        [Fact]
        public async Task WrongPasswordIs401()
        {
            using var b = new Backend();
            // A rejected password surfaces as an exception carrying the HTTP status, not as a
            // result with Success false.
            var e = await Assert.ThrowsAsync<BackendException>(() => b.Login("wrong"));
            Assert.Equal(401, e.HTTPStatusCode);
        }

        [Fact]
        public async Task AForgottenPasswordIsSentForAKnownAddressOnly()
        {
            using var b = new Backend();

            Assert.True((await b.Bc.ForgotPassword(new ForgotPasswordRequest { Email = "tech@example.com" })).Success);
            // An unknown address is an error (404), not a quiet success.
            var e = await Assert.ThrowsAsync<BackendException>(() => b.Bc.ForgotPassword(new ForgotPasswordRequest { Email = "nobody@example.com" }));
            Assert.Equal(404, e.HTTPStatusCode);
        }

        [Fact]
        public async Task SyncDownloadsTheTreeAndUploadsQueuedAddRemoveAndReplace()
        {
            using var b = new Backend();
            // Sync runs only after login, because it sends the stored token.
            await b.Login();
            Assert.True((await b.Bc.Sync()).Success);
            // The first sync fills the store: four device variants, and floor plans written into
            // the fixture's folder.
            Assert.Equal(4, Repository.Instance.GetDeviceAssetTypes().Count);
            Assert.True(b.ImageExist("fp-1"));

            // Queue one of each kind against the downloaded tree: remove SENS-002, replace
            // SENS-001 by SENS-011, add SENS-010.
            Repository.Instance.InsertRemovedAssetToSend(Repository.Instance.GetAssetBySensorId("SENS-002"));
            Repository.Instance.InsertReplacedAssetToSend(Repository.Instance.GetAssetBySensorId("SENS-001"), "SENS-011");
            Repository.Instance.InserDeviceToSend(new Asset { SensorId = "SENS-010", MonitorId = "MON-010", OwningAreaId = "Area-FL1", DeviceVariant = "RalsarexSensorMultiCatch", MonitoredLocationName = "3" }, Operation.ADD);
            var result = await b.Bc.Sync();

            Assert.True(result.Success, result.ErrorMessage);
            // A successful sync empties the queue and applies each operation to the local assets.
            Assert.Empty(Repository.Instance.GetAssetsToSend());
            Assert.Null(Repository.Instance.GetAssetBySensorId("SENS-002"));
            Assert.Null(Repository.Instance.GetAssetBySensorId("SENS-001"));
            Assert.NotNull(Repository.Instance.GetAssetBySensorId("SENS-011"));
            Assert.Equal("Area-FL1", Repository.Instance.GetAssetBySensorId("SENS-010").OwningAreaId);
            // The added sensor took over the inactive location of the same name.
            var third = (await b.Bc.GetMonitoredLocations("Area-FL1", "")).Single(m => m.Name == "3");
            // Id, device and active flag are compared together, so a newly created location with
            // the same name would fail.
            Assert.Equal(("MonitoredLocation-3", "SENS-010", true), (third.Id, third.DeviceId, third.Active));
        }

        [Fact]
        public async Task AddedGatewayIsListedInItsAreaAndGoneOnceRemoved()
        {
            using var b = new Backend();
            var gateway = new GatewayToSend { GatewayId = "GW-002", CustomerId = "Customer-1", OwningAreaId = "Area-EXT1", Operation = Operation.ADD };
            Repository.Instance.InserDeviceToSend(gateway, Operation.ADD);

            // The gateway goes straight from the queue to the sender, without a full sync; 201
            // means it was created.
            var results = await b.Bc.SentGatewaysToBackend(Repository.Instance.GetGatewaysToSend(), new SyncProgressEventData());

            Assert.Equal(201, results.Single().StatusCode);
            Assert.Equal("GW-002", (await b.Bc.GetGateways("Area-EXT1")).Single().gatewayId);

            // The same object is sent again as a removal without being queued, so sending does not
            // need a queued entry.
            gateway.Operation = Operation.REMOVE;
            results = await b.Bc.SentGatewaysToBackend(new List<GatewayToSend> { gateway }, new SyncProgressEventData());

            Assert.True(results.Single().Pass, results.Single().ErrorMessage);
            Assert.Empty(await b.Bc.GetGateways("Area-EXT1"));
        }

        [Fact]
        public async Task MonitoredLocationsAndDetailsShowTheCapture()
        {
            using var b = new Backend();
            // An empty filter lists every location; "inactive" lists only the inactive ones.
            var all = await b.Bc.GetMonitoredLocations("Area-FL1", "");
            var inactive = await b.Bc.GetMonitoredLocations("Area-FL1", "inactive");
            var details = await b.Bc.GetMonitoredLocationDetails("Area-FL1", "MonitoredLocation-1");

            // Statuses come in the order the server lists the locations.
            Assert.Equal(new[] { "RED", "GREEN", "YELLOW" }, all.Select(m => m.AggregatedStatus));
            Assert.Equal("3", inactive.Single().Name);
            Assert.True(details.Status.Capture);
            Assert.Equal("MON-001", details.AssetId);
            Assert.Equal(2, details.Messages.Count);
        }

        [Fact]
        public async Task HistoryCountsCapturesRelativeToTheMaximum()
        {
            using var b = new Backend();
            // From 1 May the window holds one capture at location 1. Counts are relative to the
            // largest count: 1/1 = 1.0 and 0/1 = 0.0.
            var heat = await b.Bc.GetMonitoredLocationsHistoric("Area-FL1", new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc), null, "", "", false);
            // From 3 May no capture falls in the window, so every count is zero.
            var later = await b.Bc.GetMonitoredLocationsHistoric("Area-FL1", new DateTime(2024, 5, 3, 0, 0, 0, DateTimeKind.Utc), null, "", "", false);

            var counts = heat.monitoredLocations.monitoredLocation.Select(m => (m.Id, m.AccumulatedCount, m.RelativeToMaximum));
            Assert.Equal(new[] { ("MonitoredLocation-1", 1, 1.0), ("MonitoredLocation-2", 0, 0.0) }, counts);
            Assert.Equal("capture", heat.currentEventType);
            Assert.All(later.monitoredLocations.monitoredLocation, m => Assert.Equal(0, m.AccumulatedCount));
        }

        [Fact]
        public async Task FalsePositiveClearsTheCapture()
        {
            using var b = new Backend();
            // The timestamp names the capture message that is being marked.
            Assert.Equal("Ok", await b.Bc.MarkAsFalsePositive("SENS-001", "2024-05-02T06:30:00Z", true, "MonitoredLocation-1"));

            var details = await b.Bc.GetMonitoredLocationDetails("Area-FL1", "MonitoredLocation-1");
            // Marking clears the status to GREEN, but Triggered stays set.
            Assert.Equal("GREEN", details.AggregatedStatus);
            Assert.True(details.Status.Triggered);
            Assert.True(details.Messages[0].False_Positive);
            // The same call with a different timestamp does not return Ok.
            Assert.NotEqual("Ok", await b.Bc.MarkAsFalsePositive("SENS-001", "2024-05-01T10:00:00Z", true, "MonitoredLocation-1"));
        }

        [Fact]
        public async Task SpeciesQuantitiesAreStoredOnTheMessage()
        {
            using var b = new Backend();
            var capture = (await b.Bc.GetDeviceMessages(true, "SENS-001")).Single();
            // The view model wraps the single latest capture with a time zone, index 0 and its
            // location id.
            var item = new MonitoredLocationDetailsPageMessageItemViewModel(capture, "Europe/Berlin", 0, "MonitoredLocation-1");
            var species = new List<Specie> { new Specie { name = "mouse", label = "Mouse", quantity = 2 }, new Specie { name = "Other", label = "Other", quantity = 1 } };

            Assert.Equal("Ok", await b.Bc.UpdateSpeciesQuantities(species, item));
            var stored = (await b.Bc.GetDeviceMessages(true, "SENS-001")).Single().speciesQuantity;
            // The named species is stored under speciesQty and the "Other" entry under otherQty.
            Assert.Equal((2, 1), (stored.speciesQty["mouse"], stored.otherQty["Other"]));

            // The same list is reused with only the first name changed, so the refusal comes from
            // the name "bat".
            species[0].name = "bat";
            Assert.NotEqual("Ok", await b.Bc.UpdateSpeciesQuantities(species, item));
        }

        [Fact]
        public async Task GpsUpdatesComeBackOnTheLocationAndTheAsset()
        {
            using var b = new Backend();
            // This overload takes latitude and longitude first, then the area and the location id.
            Assert.Equal("Ok", await b.Bc.UpdateMonitorLocation(52.6, 13.5, "Area-EXT1", "MonitoredLocation-4"));
            var gps = (await b.Bc.GetMonitoredLocations("Area-EXT1", "")).Single().GpsLocation;
            Assert.Equal((52.6, 13.5), (gps.Lat, gps.Lng));

            // The map page's form names the location by its sensor id.
            Assert.Equal("Ok", await b.Bc.UpdateMonitorLocation("Area-EXT1", "SENS-003", 52.7, 13.6));
            // The asset's own GPS position uses lowercase lat/lng fields.
            var asset = (await b.Bc.GetArea("Customer-1", "Area-EXT1")).Assets.Single();
            Assert.Equal((52.7, 13.6), (asset.GpsLocation.lat, asset.GpsLocation.lng));
        }

        [Fact]
        public async Task FsnRedeployMovesTheNetworkAndRetrieveTakesItAway()
        {
            using var b = new Backend();
            var device = new DeviceInstallationDetails("Area-FSN1") { Gateway = new Gateway { GatewayId = "GW-FSN1" }, AreaName = "Dock 2", Latitude = 52.6, Longitude = 13.5, Street = "Dock Rd 9", Locality = "Berlin", PostalCode = "10117", CountryName = "DE" };

            // Redeploy only queues SENS-004 under the customer; nothing reaches the server until
            // the queue is sent.
            Assert.Equal("Ok", await b.Bc.RedeployFSN(device));
            var queued = Repository.Instance.GetAssetsToSend().Single();
            Assert.Equal(("SENS-004", Operation.REDEPLOY, "Customer-1"), (queued.SensorId, queued.Operation, queued.CustomerId));
            Assert.True((await b.Bc.SentAssetsToBackend(Repository.Instance.GetAssetsToSend(), new SyncProgressEventData())).Single().Pass);
            // After sending, the gateway and an active location are found under the area recorded
            // on the queued entry.
            Assert.Equal("GW-FSN1", (await b.Bc.GetGateways(queued.OwningAreaId)).Single().gatewayId);
            Assert.True((await b.Bc.GetMonitoredLocations(queued.OwningAreaId, "")).Single().Active);

            // The first retrieve returns 0 and leaves location W1 inactive; a second retrieve of
            // the same device returns -1.
            Assert.Equal(0, await b.Bc.RetrieveFSN(device));
            Assert.Equal("W1", (await b.Bc.GetMonitoredLocations(queued.OwningAreaId, "inactive")).Single().Name);
            Assert.Equal(-1, await b.Bc.RetrieveFSN(device));
        }

        [Fact]
        public async Task CreatedAreaComesDownWithItsFloorPlan()
        {
            using var b = new Backend();
            await b.Login();
            // The same bytes are kept to compare with what comes back after the soft sync.
            var plan = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "floorplan.png"));
            // The plan goes into the fixture's folder, where the connector reads it by file name.
            b.SaveImage("new-plan.png", plan);
            var area = new AreaToSend { ParentId = "Area-B1", Name = "Floor 2", Type = "FLOOR" };

            // Success is the pair (true, "").
            Assert.Equal(new Tuple<bool, string>(true, ""), await b.Bc.CreateCustomerArea(area, "new-plan.png"));
            // SoftSync returns a count, and a positive count means the new area came down.
            Assert.True(await b.Bc.SoftSync() > 0);

            var floor2 = Repository.Instance.GetArea("Area-B1", true).Areas.Single(a => a.Name == "Floor 2");
            // The floor plan is downloaded under the area's FloorPlanId and must match the
            // uploaded bytes exactly.
            Assert.Equal(plan, b.LoadImage(floor2.FloorPlanId));
        }

        [Fact]
        public async Task UploadedSurveyIsListedWithItsMessages()
        {
            using var b = new Backend();
            var created = new DateTime(2024, 6, 1, 10, 0, 0, DateTimeKind.Utc);
            // The request is a dynamic JObject with "survey" and "messages" properties.
            dynamic request = new JObject();
            request.survey = JObject.FromObject(new Survey { Id = 7, AreaId = "Area-FL1", AreaName = "Floor 1", Created = created });
            request.messages = JArray.FromObject(new[] { new MessageSurvey { Id = 3, SurveyId = 7, Device_ID = "SENS-002", SNR = 6.5m, RSSI = -70, Status = "GREEN" } });

            Assert.Equal("Ok", await b.Bc.UploadSiteSurvey("Area-FL1", request));
            // The new survey is expected last in the area's list.
            var saved = (await b.Bc.GetAreaSurveys("Area-FL1")).Last();
            var messages = await b.Bc.GetSurveyDetails(new Survey { Id = saved.Id, AreaId = "Area-FL1" });

            // Created comes back as Unix seconds: 2024-06-01 10:00 UTC is 1717236000.
            Assert.Equal(new DateTimeOffset(created).ToUnixTimeSeconds(), saved.Created);
            // Details are fetched by the id the server listed, and the message must point at that
            // id.
            Assert.Equal(("SENS-002", saved.Id), (messages.Single().Device_ID, messages.Single().SurveyId));
        }

        [Fact]
        public async Task DeviceMessagesComeNewestFirst()
        {
            using var b = new Backend();
            var latest = await b.Bc.GetDeviceMessages(true, "SENS-001");
            var all = await b.Bc.GetDeviceMessages(false, "SENS-001");

            // With true only the latest message comes; with false all come, newest first (type 2
            // before type 4).
            Assert.Equal(2, latest.Single().Message_Type);
            Assert.Equal(new[] { 2, 4 }, all.Select(m => m.Message_Type));
        }

        [Fact]
        public async Task RetiredApiMarksTheEndpointOutdated()
        {
            var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            // A copy of the seed marks the device-variant path as retired, and the server is
            // started from that copy.
            seed["retiredPaths"] = new JsonArray("/v2/masterdata/devicevariants");
            var seedPath = Path.Combine(AppContext.BaseDirectory, "seed-retired.json");
            File.WriteAllText(seedPath, seed.ToJsonString());
            using var b = new Backend(seedPath);
            // A view model is attached so that the outdated-endpoint flag can be read after the
            // failed sync.
            b.Bc.vm = new SyncPageViewModel();

            Assert.False((await b.Bc.Sync()).Success);
            Assert.True(b.Bc.vm.ShowOutdatedEndpoint);
        }

        [Fact]
        public async Task NoServerIsStatusZero()
        {
            // No using here: the server is stopped before the call, so the request cannot connect.
            var b = new Backend();
            b.Dispose();
            var e = await Assert.ThrowsAsync<BackendException>(() => b.Bc.VerifyToken(new VerifyTokenRequest { AuthenticationToken = "t" }));
            Assert.True(e.IsConnectionError);
        }
    }
}
