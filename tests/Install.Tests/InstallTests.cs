using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class InstallTests
    {
        /// <summary>Customer "c" &gt; site "s" (country US) &gt; room "r" holding the given assets (variant MultiCatch).</summary>
        static void Store(params Asset[] assets)
        {
            TestStore.Reset();
            Repository.Instance.InsertDeviceAssetTypes(new List<DeviceAssetType> { new DeviceAssetType { ID = "MultiCatch" } });
            var room = new Area { Id = "r", Name = "Kitchen", AreaType = "ROOM", Status = "active", ParentAreaId = "s" };
            room.Assets.AddRange(assets);
            var site = new Area { Id = "s", Name = "Plant", AreaType = "FACILITY", Status = "active", ParentAreaId = "c", Country = "US", Areas = { room } };
            Repository.Instance.InsertAreas(new List<Area> { new Area { Id = "c", Name = "Acme", AreaType = "CUSTOMER", Status = "active", Areas = { site } } });
        }

        /// <summary>
        /// MonitorId is "M" plus the sensor id, for example S2 gives "MS2".
        /// </summary>
        static Asset Asset(string sensorId, string name) => new Asset { SensorId = sensorId, MonitorId = "M" + sensorId, MonitoredLocationName = name, OwningAreaId = "r", DeviceVariant = "MultiCatch" };

        [Fact]
        public void ConfirmedDeviceIsStoredAndQueuedUnderTheNextFreeName()
        {
            Store(Asset("S1", "1"), Asset("S2", "2"), Asset("S3", "A"));
            var details = new DeviceInstallationDetails("r", "MultiCatch") { Asset = new Asset { SensorId = "S9", OwningAreaId = "r", DeviceVariant = "MultiCatch" } };
            var vm = new ConfirmDeviceDeploymentViewModel(details);

            // Existing names are 1, 2 and A; letters are skipped, so the next free name is 3.
            Assert.Equal("3", vm.MonitoredLocationName);
            vm.AddDeviceToSyncQueue();

            Assert.Equal("3", Repository.Instance.GetAssetBySensorId("S9").MonitoredLocationName);
            var queued = Repository.Instance.GetAssetToSendBySensorId("S9", Operation.ADD);
            Assert.Equal(("3", "c"), (queued.MonitoredLocationName, queued.CustomerId));
            // The floor plan lists the new asset from the local store before any sync.
            Assert.Contains(new FloorPlanViewModel(new DeviceInstallationDetails("r")).AreaAssets, a => a.SensorId == "S9");
        }

        [Fact]
        public void TypeChangedAfterTheScanIsTheQueuedVariant()
        {
            Store();
            var details = new DeviceInstallationDetails("r", "MultiCatch") { Asset = new Asset { SensorId = "S9", OwningAreaId = "r", DeviceVariant = "MultiCatch" } };
            // The variant is changed after the asset was built, and the queued entry follows the
            // details, not the asset.
            details.DeviceVariant = "SnapTrap";

            new ConfirmDeviceDeploymentViewModel(details).AddDeviceToSyncQueue();

            Assert.Equal("SnapTrap", Repository.Instance.GetAssetToSendBySensorId("S9", Operation.ADD).DeviceVariant);
        }

        [Fact]
        public void MonitorIdCheckPassesOverDevicesWithoutOne()
        {
            Store(new Asset { SensorId = "S1", MonitoredLocationName = "1", OwningAreaId = "r", DeviceVariant = "MultiCatch" }, Asset("S2", "2"));
            var vm = new BaseScanMonitorIdViewModel();
            vm.Init(new DeviceInstallationDetails("r", "MultiCatch", 2));

            // S1 has no monitor id and is passed over; "M9" is free, while "MS2" belongs to S2 and
            // is returned.
            Assert.True(vm.XignalValidation("M9", out _));
            Assert.False(vm.XignalValidation("MS2", out var duplicate));
            Assert.Equal("S2", duplicate.SensorId);
        }

        [Fact]
        public void ExistingMonitoredLocationKeepsItsName()
        {
            Store(Asset("S1", "1"));
            var details = new DeviceInstallationDetails("r", installationMode: InstallationMode.Existing, monitoredLocation: new MonitoredLocation { Name = "Door" }) { Asset = new Asset { OwningAreaId = "r" } };

            // In existing-location mode the location's own name is kept instead of the next free
            // number.
            Assert.Equal("Door", new ConfirmDeviceDeploymentViewModel(details).MonitoredLocationName);
        }

        [Fact]
        public void ConfirmedGatewayIsStoredAndQueued()
        {
            Store();
            var details = new DeviceInstallationDetails("r", "GATEWAY") { Gateway = new Gateway { GatewayId = "GW-1", OwningAreaId = "r" } };

            new ConfirmGatewayDeploymentViewModel(details).BtnOKClicked();

            Assert.NotNull(Repository.Instance.GetGatewayByGatewayId("GW-1"));
            // The queued gateway takes the customer at the root of its room's chain.
            Assert.Equal("c", Repository.Instance.GetGatewayToSendByGatewayId("GW-1", Operation.ADD).CustomerId);
        }

        [Fact]
        public void ReplaceQueuesTheNewSensorAndKeepsTheMonitorId()
        {
            Store(Asset("S1", "1"));
            var vm = new ConfirmReplaceViewModel(Repository.Instance.GetAssetBySensorId("S1"), "S5", null);

            vm.ConfirmButtonClicked();

            // The new sensor keeps the old monitor id and location name, and the replace is queued
            // under the old sensor id.
            Assert.Equal(("S5", "MS1", "1"), (vm.NewAsset.SensorId, vm.NewAsset.MonitorId, vm.NewAsset.MonitoredLocationName));
            Assert.Equal("S5", Repository.Instance.GetAssetToSendBySensorId("S1", Operation.REPLACE).NewSensorId);
        }

        [Fact]
        public void InstallationTypesLeaveOutThoseDeniedInTheSiteCountryAndTheGatewayOnRequest()
        {
            Store();
            Repository.Instance.InsertDeviceAssetTypes(new List<DeviceAssetType>
            {
                new DeviceAssetType { ID = "BaitStation", CountryDenyListStr = "CA,US" },
                new DeviceAssetType { ID = "Gateway" }
            });
            var details = new DeviceInstallationDetails("r");

            // The site's country is US, which is on BaitStation's deny list; passing false also
            // leaves out Gateway.
            Assert.Equal(new[] { "MultiCatch", "Gateway" }, new ChangeInstallationTypeViewModel(details).DeviceAssetTypes.Select(t => t.ID));
            Assert.Equal(new[] { "MultiCatch" }, new ChangeInstallationTypeViewModel(details, false).DeviceAssetTypes.Select(t => t.ID));
        }

        [Fact]
        public void LocationModesExcludeEachOther()
        {
            Store();
            var vm = new ChangeInstallationTypeViewModel(new DeviceInstallationDetails("r", installationMode: InstallationMode.Existing));
            Assert.True(vm.ExistingLocationMode);

            // Choosing new-location mode clears existing mode and moves the selected index to New.
            vm.NewLocationMode = true;

            Assert.False(vm.ExistingLocationMode);
            Assert.Equal(InstallationMode.New, vm.InstallationModes[vm.InstallationModeIndex]);
        }

        [Fact]
        public void DeviceListHasNumberedLocationsFirstThenNamedOnesThenGateways()
        {
            Store(Asset("S1", "10"), Asset("S2", "B"), Asset("S3", "2"), Asset("S4", "A"));
            Repository.Instance.InsertGateway(new Gateway { GatewayId = "GW-1", OwningAreaId = "r" });

            var items = new DeviceListPageViewModel("r").DeviceItems;

            // Numbers come first by value (2 before 10), then letters; gateways follow all assets.
            Assert.Equal(new[] { "2", "10", "A", "B" }, items.OfType<Asset>().Select(a => a.MonitoredLocationName));
            Assert.IsType<Gateway>(items.Last());
        }

        [Fact]
        public void GatewayIdMustBeGivenInFormatAndFree()
        {
            Store();
            Repository.Instance.InsertDeviceAssetTypes(new List<DeviceAssetType> { new DeviceAssetType { ID = "Gateway", BarcodeIdFormat = "^GW-[0-9]+$" } });
            Repository.Instance.InsertGateway(new Gateway { GatewayId = "GW-1", OwningAreaId = "r" });
            var vm = new GatewayScanSensorIdViewModel();

            // Empty input and a wrong format find nothing.
            Assert.False(vm.Validation("", out var found));
            Assert.Null(found);
            Assert.False(vm.Validation("XX-2", out found));
            Assert.Null(found);
            // Lowercase "gw-1" is still matched to the stored GW-1, which is returned as the
            // duplicate.
            Assert.False(vm.Validation("gw-1", out found));
            Assert.Equal("r", found.OwningAreaId);
            Assert.True(vm.Validation("GW-2", out _));
        }

        [Fact]
        public void UpdateLocationScanTellsStoredQueuedEmptyAndUnknown()
        {
            Store(Asset("S1", "1"));
            Repository.Instance.InserDeviceToSend(Asset("S2", "2"), Operation.ADD);
            var vm = new UpdateLocationPageViewModel();

            // Codes: 0 for a stored sensor, 3 when it is only queued, 1 for empty input, 2 when
            // unknown.
            Assert.Equal(new[] { 0, 3, 1, 2 }, new[] { "S1", "S2", "", "S7" }.Select(id => { vm.SensorId = id; return vm.ValidateSensorId(); }));
        }

        [Fact]
        public void PositionKeptLocallyIsStoredAndQueuedOnce()
        {
            Store(Asset("S1", "1"));
            var vm = new UpdateLocationMapPageViewModel();

            Assert.Equal("Ok", vm.UpdateMonitorLocationDB("S1", 52.1, 13.1));
            // A second position replaces the first; only one REDEPLOY entry stays queued, carrying
            // the latest coordinates.
            Assert.Equal("Ok", vm.UpdateMonitorLocationDB("S1", 52.2, 13.2));
            // An unknown sensor returns "error" and queues nothing.
            Assert.Equal("error", vm.UpdateMonitorLocationDB("S7", 52.2, 13.2));

            Assert.Equal(52.2, Repository.Instance.GetAssetBySensorId("S1").Latitude);
            var queued = Repository.Instance.GetAssetsToSend().Single();
            Assert.Equal((Operation.REDEPLOY, 52.2, 13.2), (queued.Operation, queued.Latitude, queued.Longitude));
        }

        [Fact]
        public async Task PositionSentAtOnceLeavesTheQueueAndReachesTheBackend()
        {
            using var b = new Backend();
            await b.Login();
            // The sync brings SENS-003 into the local store before its position is sent.
            await b.Bc.Sync();
            // The view model takes its connector from the container, so it uses this test server.
            FreshIOC.Container.Register<IBackendConnector>(b.Bc);

            var result = await new UpdateLocationMapPageViewModel().UpdateMonitorLocationSync("SENS-003", 52.6, 13.5);

            Assert.True(result.Pass, result.ErrorMessage);
            Assert.Empty(Repository.Instance.GetAssetsToSend());
            var location = (await b.Bc.GetMonitoredLocations("Area-EXT1", "")).Single(m => m.DeviceId == "SENS-003");
            Assert.Equal(52.6, location.GpsLocation.Lat);
        }

        [Fact]
        public async Task PositionRejectedByTheBackendStaysQueuedWithTheError()
        {
            using var b = new Backend();
            await b.Login();
            // Area-X exists only locally, so the server rejects the position.
            Repository.Instance.InsertAreas(new List<Area> { new Area { Id = "Customer-1", Name = "Acme", AreaType = "CUSTOMER", Status = "active", Areas = { new Area { Id = "Area-X", Name = "Gone", AreaType = "ROOM", Status = "active", ParentAreaId = "Customer-1" } } } });
            Repository.Instance.InsertAsset(new Asset { SensorId = "SENS-003", OwningAreaId = "Area-X", DeviceVariant = "RalsarexSensorBaitStation" });
            FreshIOC.Container.Register<IBackendConnector>(b.Bc);

            var vm = new UpdateLocationMapPageViewModel();
            var result = await vm.UpdateMonitorLocationSync("SENS-003", 52.6, 13.5);

            Assert.False(result.Pass);
            Assert.True(vm.SendFailed);
            Assert.Contains("Unknown area", result.ErrorMessage);
            // The rejected position stays queued as REDEPLOY, so it can be sent again.
            Assert.Equal(Operation.REDEPLOY, Repository.Instance.GetAssetsToSend().Single().Operation);
        }
    }
}
