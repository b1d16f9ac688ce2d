using System;
using System.IO;
using System.Linq;
using Phone;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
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
        internal static Page NextPage(string areaId, bool toMonitoredLocations = false, bool fsn = false, bool withGateway = false)
        {
            // The app starts as on the phone, on a fresh store.
            PhonePlatform.Init();
            TestStore.Reset();
            // Feature flags are read from flags.json in the test output folder. The variable is
            // process-wide, so other tests that set it share it.
            Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", Path.Combine(AppContext.BaseDirectory, "flags.json"));
            // A new temporary directory on every call keeps runs from sharing files.
            Program.Start(Directory.CreateTempSubdirectory().FullName, BackendEnvironment.Development, null);
            new App();
            Repository.Instance.InsertDeviceAssetTypes(new() {
                new DeviceAssetType { ID = "RalsarexSensorMultiCatch", BarcodeLabelsStr = "Sensor,Monitor" },
                new DeviceAssetType { ID = "RalsarexSensorSnapTrapMouse", BarcodeLabelsStr = "Monitor" } });
            // Each area's name is its id, and the fsn flag applies to every area in the tree.
            Area A(string id, string parent, params Area[] children) => new Area { Id = id, Name = id, ParentAreaId = parent, Status = "active", IsFlexibleSensorNetwork = fsn, Areas = children.ToList() };
            Repository.Instance.InsertAreas(new() { A("c", null, A("b", "c", A("f", "b", A("r1", "f", A("k", "r1")), A("r2", "f")))) });
            if (withGateway)
                Repository.Instance.InsertGateway(new Gateway { GatewayId = "G1", OwningAreaId = "k" });

            var nav = new NavigationPage(new ContentPage());
            // Wait blocks until navigation ends, and the page that decides the outcome is the top
            // of the stack.
            SkipPageHelper.AreaNavigateTo(nav.Navigation, areaId, toMonitoredLocations).Wait();
            return nav.Navigation.NavigationStack.Last();
        }

        [Fact]
        public void AreasWithOneChildAreSkippedDownToTheFirstChoice()
        {
            var page = NextPage("c");
            // c, b and f each have one child, so navigation skips down to f, whose two rooms are
            // the first real choice.
            Assert.Equal("f", ((AreaListViewModel)Assert.IsType<AreaListPage>(page).BindingContext).IdParent);
        }

        [Fact]
        public void ALeafOpensItsFloorPlanOrItsMonitoredLocations()
        {
            var page = NextPage("r1");
            // r1 holds only k, so it is skipped too, and the plan opens for k.
            Assert.Equal("k", ((FloorPlanViewModel)Assert.IsType<FloorPlanPage>(page).BindingContext).AreaId);
            Assert.IsType<MonitoredLocationsPagev2>(NextPage("r1", toMonitoredLocations: true));
        }

        [Fact]
        public void ANewLocationIsTappedOnThePlanAndAnExistingOneIsChosenFromTheList()
        {
            NextPage("r1");
            Page Choose(bool existing)
            {
                var nav = (Application.Current.MainPage = new NavigationPage(new ContentPage())).Navigation;
                nav.PushAsync(new ContentPage()).Wait();
                var page = new ChangeInstallationTypePage(new DeviceInstallationDetails("k"));
                nav.PushAsync(page).Wait();
                ((ChangeInstallationTypeViewModel)page.BindingContext).ExistingLocationMode = existing;
                ((IButtonController)page.FindByName<Button>("btnChangeMode")).SendClicked();
                PhonePlatform.Settle();
                return nav.NavigationStack.Last();
            }

            Assert.IsType<FloorPlanPage>(Choose(false));
            var list = Assert.IsType<MonitoredLocationsPage>(Choose(true));
            ((MonitoredLocationsPageViewModel)list.BindingContext).MonitoredLocations = new() { new MonitoredLocation { Name = "3" } };
            // Row 0 is the single location "3", and tapping it carries that location onto the
            // plan.
            list.FindByName<ListView>("listView").NotifyRowTapped(0);
            PhonePlatform.Settle();
            var plan = Assert.IsType<FloorPlanPage>(Application.Current.MainPage.Navigation.NavigationStack.Last());
            Assert.Equal("3", ((FloorPlanViewModel)plan.BindingContext).DeviceDetails.MonitoredLocation.Name);
        }

        [Fact]
        public void UpdateIrtOfAnInstalledSensorAsksForItsNewMonitorId()
        {
            NextPage("r1");
            // The snap-trap mouse type has only a Monitor barcode label.
            Repository.Instance.InsertAsset(new Asset { SensorId = "S1", OwningAreaId = "k", DeviceVariant = "RalsarexSensorSnapTrapMouse" });
            var nav = (Application.Current.MainPage = new NavigationPage(new ContentPage())).Navigation;
            var page = new UpdateIRTPage();
            nav.PushAsync(page).Wait();

            page.FindByName<Entry>("assetBarcode").Text = "S1";
            ((IButtonController)page.FindByName<Button>("btnConfirmRetrofit")).SendClicked();
            PhonePlatform.Settle();

            Assert.IsType<ScanMonitorIdPage>(nav.NavigationStack.Last());
        }

        [Fact]
        public void APickupPlaceInstallsItsGatewayFirstThenTraps()
        {
            // With fsn set and no gateway in k, the gateway is scanned first.
            Assert.IsType<GatewayScanSensorIdPage>(NextPage("k", fsn: true));
            // The default trap has one barcode, so its monitor id is scanned straight away.
            Assert.IsType<ScanMonitorIdPage>(NextPage("k", fsn: true, withGateway: true));
        }
    }
}
