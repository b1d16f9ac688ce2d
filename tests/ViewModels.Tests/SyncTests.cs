using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// One customer with one room, and an installed sensor S1 that is not queued.
        /// </summary>
        static void Room()
        {
            var room = new Area { Id = "room-1", Name = "Kitchen", AreaType = "ROOM", Status = "active" };
            Repository.Instance.InsertAreas(new() { new Area { Id = "customer-1", Name = "Acme", AreaType = "CUSTOMER", Status = "active", Areas = { room } } });
            Repository.Instance.InsertAsset(new Asset { SensorId = "S1", OwningAreaId = "room-1", MonitoredLocationName = "1" });
        }

        /// <summary>
        /// The sensor is stored and queued as an ADD, so taking it back must delete the stored
        /// asset as well.
        /// </summary>
        static void QueueAdd(string sensorId)
        {
            var added = new Asset { SensorId = sensorId, OwningAreaId = "room-1", MonitoredLocationName = "2" };
            Repository.Instance.InsertAsset(added);
            Repository.Instance.InserDeviceToSend(added, Operation.ADD);
        }

        [Fact]
        public async Task SynchronizeDownloadsTheAreasAndShowsSuccess()
        {
            TestStore.Reset();
            await using var app = await Online.Start();
            // With true the start view is shown. The other tests use the parameterless
            // constructor.
            var vm = new SyncPageViewModel(true);
            Assert.True(vm.ShowSyncStart);

            await vm.Synchronize();

            Assert.True(vm.ShowSyncResult);
            // After success only the result view is on.
            Assert.False(vm.ShowSyncStart || vm.ShowSyncing || vm.ShowSyncResultError);
            Assert.NotNull(vm.LastSuccessfullSyncTime);
            Assert.Equal("Floor 1", Repository.Instance.GetArea("Area-FL1").Name);
        }

        [Fact]
        public async Task AChangeTheBackendRefusesStaysQueuedAndIsListedAsError()
        {
            TestStore.Reset();
            await using var app = await Online.Start();
            // The backend does not know SENS-X, so the REMOVE is refused.
            Repository.Instance.InserDeviceToSend(new AssetToSend { SensorId = "SENS-X", OwningAreaId = "Area-FL1", CustomerId = "Customer-1", Operation = Operation.REMOVE }, Operation.REMOVE);
            var vm = new SyncPageViewModel();
            Assert.True(vm.AreThereAssetsToSend);

            await vm.Synchronize();

            Assert.True(vm.ShowSyncResultError);
            Assert.Equal("SENS-X", vm.ErrorDetails.Single().SensorId);
            // The refused change is both listed as an error and still queued.
            Assert.Equal("SENS-X", vm.List.Single().SensorId);
        }

        [Fact]
        public async Task ADeviceQueuedWithoutAPositionIsSentWhereThePhoneIs()
        {
            TestStore.Reset();
            await using var app = await Online.Start();
            // App.location is static and stands in for the phone's position when the queued asset
            // has none.
            App.location = new LocationModel { Latitude = 52.5, Longitude = 13.4 };
            Repository.Instance.InserDeviceToSend(new AssetToSend { SensorId = "SENS-300", OwningAreaId = "Area-FL1", CustomerId = "Customer-1", DeviceVariant = "RalsarexSensorMultiCatch", MonitoredLocationName = "9", Operation = Operation.ADD }, Operation.ADD);

            await new SyncPageViewModel().Synchronize();

            var location = (await new BackendConnector().GetMonitoredLocations("Area-FL1", "active")).Single(m => m.Name == "9");
            // The coordinates are compared exactly, so the values must pass through unchanged.
            Assert.Equal((52.5, 13.4), (location.GpsLocation.Lat, location.GpsLocation.Lng));
        }

        [Fact]
        public async Task AnOutdatedEndpointReachesTheViewModel()
        {
            TestStore.Reset();
            var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            // The seed is copied with the device-variants path retired. The copy overwrites the
            // same file in the output folder on every run.
            seed["retiredPaths"] = new JsonArray("/v2/masterdata/devicevariants");
            var file = Path.Combine(AppContext.BaseDirectory, "seed-retired.json");
            File.WriteAllText(file, seed.ToJsonString());
            await using var app = await Online.Start(file);
            var vm = new LoginPageViewModel();

            await vm.Synchronize();

            Assert.True(vm.ShowOutdatedEndpoint);
            Assert.True(vm.ShowSyncResultError);
        }

        [Fact]
        public void TakingBackAnAddDropsTheSensorAndOtherChangesKeepIt()
        {
            TestStore.Reset();
            Room();
            QueueAdd("S2");
            // S1 is queued as a removal alongside the S2 add.
            Repository.Instance.InsertRemovedAssetToSend(Repository.Instance.GetAssetBySensorId("S1"));
            var sync = new SyncPageViewModel();
            var vm = new SyncDetailsPageViewModel(sync.List, sync.GatewayList);

            // A copy is iterated so reverting can change ListItems without breaking the loop.
            foreach (AssetToSend item in vm.ListItems.ToList())
                vm.RevertAssetDB(item);

            Assert.Empty(Repository.Instance.GetAssetsToSend());
            Assert.Null(Repository.Instance.GetAssetBySensorId("S2"));
            Assert.NotNull(Repository.Instance.GetAssetBySensorId("S1"));
        }

        [Fact]
        public void AFailedGatewayAddIsTakenBackByItsResult()
        {
            TestStore.Reset();
            Room();
            var gateway = new Gateway { GatewayId = "G1", OwningAreaId = "room-1" };
            Repository.Instance.InsertGateway(gateway);
            Repository.Instance.InserDeviceToSend(gateway, Operation.ADD);

            // IsGateway sends the revert to the gateway queue, and an ADD there also deletes the
            // stored gateway.
            new ErrorDetailsPageViewModel().RevertGatewayDB(new SendAssetResult { SensorId = "G1", Operation = Operation.ADD, IsGateway = true });

            Assert.Empty(Repository.Instance.GetGatewaysToSend());
            Assert.Null(Repository.Instance.GetGatewayByGatewayId("G1"));
        }

        [Fact]
        public void OnlyTheFailedOperationOfASensorIsTakenBack()
        {
            TestStore.Reset();
            Room();
            var asset = Repository.Instance.GetAssetBySensorId("S1");
            Repository.Instance.InsertRemovedAssetToSend(asset);
            // Two operations are queued for S1, and only the REPLACE is reverted.
            Repository.Instance.InsertReplacedAssetToSend(asset, "S2");
            var vm = new ErrorDetailFloorPlanPageViewModel();
            vm.Init(new SendAssetResult { SensorId = "S1", Operation = Operation.REPLACE });

            vm.RevertDB(Operation.REPLACE);

            Assert.Equal(Operation.REMOVE, Repository.Instance.GetAssetsToSend().Single().Operation);
        }

        [Fact]
        public void AQueuedSensorGetsItsEditedCommentAndName()
        {
            TestStore.Reset();
            Room();
            QueueAdd("S2");
            var vm = new SyncDetailFloorPlanPageViewModel();
            // The first Init takes the queued asset and the second loads from it. The name "2"
            // comes from QueueAdd.
            vm.Init(Repository.Instance.GetAssetToSendBySensorId("S2"));
            vm.Init();
            Assert.Equal("2", vm.MonitoredLocationName);

            // The comment comes first and the name second, matching the asserted tuple.
            vm.UpdateAssetToSend("by the door", "2a");

            var queued = Repository.Instance.GetAssetToSendBySensorId("S2");
            Assert.Equal(("by the door", "2a"), (queued.Comment, queued.MonitoredLocationName));
        }
    }
}
