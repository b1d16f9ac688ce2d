using System;
using System.IO;
using System.Linq;
using Phone;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using SELDALIX.Host;
using SELDALIX.UI;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Pages;
using Xamarin.Forms;
using Xunit;

namespace SELDALIX.Tests
{
    public class SkipPageTests
    {
        // Customer c → building b → floor f (each the only child) → rooms r1 and r2; r1 holds only k.
        static Page NextPage(string areaId, bool toMonitoredLocations = false, bool fsn = false, bool withGateway = false)
        {
            // The app starts as on the phone, on a fresh store.
            PhonePlatform.Init();
            TestStore.Reset();
            Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", Path.Combine(AppContext.BaseDirectory, "flags.json"));
            Program.Start(Directory.CreateTempSubdirectory().FullName, BackendEnvironment.Development, null);
            new App();
            Repository.Instance.InsertDeviceAssetTypes(new() {
                new DeviceAssetType { ID = "RalsarexSensorMultiCatch", BarcodeLabelsStr = "Sensor,Monitor" },
                new DeviceAssetType { ID = "RalsarexSensorSnapTrapMouse", BarcodeLabelsStr = "Monitor" } });
            Area A(string id, string parent, params Area[] children) => new Area { Id = id, Name = id, ParentAreaId = parent, Status = "active", IsFlexibleSensorNetwork = fsn, Areas = children.ToList() };
            Repository.Instance.InsertAreas(new() { A("c", null, A("b", "c", A("f", "b", A("r1", "f", A("k", "r1")), A("r2", "f")))) });
            if (withGateway)
                Repository.Instance.InsertGateway(new Gateway { GatewayId = "G1", OwningAreaId = "k" });

            var nav = new NavigationPage(new ContentPage());
            SkipPageHelper.AreaNavigateTo(nav.Navigation, areaId, toMonitoredLocations).Wait();
            return nav.Navigation.NavigationStack.Last();
        }

        [Fact]
        public void AreasWithOneChildAreSkippedDownToTheFirstChoice()
        {
            var page = NextPage("c");
            Assert.Equal("f", ((AreaListViewModel)Assert.IsType<AreaListPage>(page).BindingContext).IdParent);
        }

        [Fact]
        public void ALeafOpensItsFloorPlanOrItsMonitoredLocations()
        {
            var page = NextPage("r1");
            Assert.Equal("k", ((FloorPlanViewModel)Assert.IsType<FloorPlanPage>(page).BindingContext).AreaId);
            Assert.IsType<MonitoredLocationsPagev2>(NextPage("r1", toMonitoredLocations: true));
        }

        [Fact]
        public void APickupPlaceInstallsItsGatewayFirstThenTraps()
        {
            Assert.IsType<GatewayScanSensorIdPage>(NextPage("k", fsn: true));
            // The default trap has one barcode, so its monitor id is scanned straight away.
            Assert.IsType<ScanMonitorIdPage>(NextPage("k", fsn: true, withGateway: true));
        }
    }
}
