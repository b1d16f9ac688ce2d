using System;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class OnlineTests
    {
        [Fact]
        public async Task OpenIssuesLoadAndATicketIsAskedForTheirLocation()
        {
            TestStore.Reset();
            // await using stops the server when the test ends.
            await using var app = await Online.Start();
            var vm = new CurrentAlertsViewModel();

            await vm.GetCurrentIssues();

            // The seed must hold exactly one open issue, or Single throws.
            var issue = vm.Alerts.Single();
            Assert.True(issue.ShowRequestButton);
            Assert.Equal("1", (await vm.GetDetails(issue)).Name);
            Assert.True(await vm.CreateServiceDeskTicket(issue));
            // Reopened, the alert offers no second ticket.
            await vm.GetCurrentIssues();
            Assert.False(vm.Alerts.Single().ShowRequestButton);
            // A location the backend does not know gives false rather than an exception.
            Assert.False(await vm.CreateServiceDeskTicket(new Issue { MonitoredLocationId = "MonitoredLocation-99" }));
        }

        [Fact]
        public async Task DeviceMessagesAreDatedAndNarrowedToGatewayAndTime()
        {
            TestStore.Reset();
            await using var app = await Online.Start();
            var vm = new MessageListPageViewModel(new Asset { SensorId = "SENS-001" });

            await vm.GetDeviceMessages();
            Assert.Equal(2, vm.Messages.Count);
            // DateTime.Parse turns the trailing Z into local time, and the parsed field must match
            // that.
            Assert.All(vm.AllMessages, m => Assert.Equal(DateTime.Parse(m.Time_Of_Arrival), m.Time_Of_Arrival_Dt));

            // FROM and TO on the same day keep that whole day.
            var day = new DateTime(2024, 5, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
            // The gateway id has padding spaces and still matches.
            await vm.GetDeviceMessages("SENS-001", " gw-0 ", day, day);
            Assert.Equal("2024-05-02T06:30:00Z", vm.Messages.Single().Time_Of_Arrival);

            // The "FSN" gateway filter matches none of this sensor's messages.
            await vm.GetDeviceMessages("SENS-001", "FSN", null, null);
            Assert.Empty(vm.Messages);

            // An unknown sensor empties AllMessages too, not only the filtered list.
            await vm.GetDeviceMessages("SENS-404", null, null, null);
            Assert.Empty(vm.AllMessages);
        }

        [Fact]
        public async Task IrtPairsTheBackendTookAreMarkedSentTheOthersWait()
        {
            TestStore.Reset();
            await using var app = await Online.Start();
            var vm = new UpdateIRTSummaryViewModel();
            vm.InsertPestPacAsset(new PestPacAsset { SensorId = "SENS-001", MonitorId = "MON-101" });
            vm.InsertPestPacAsset(new PestPacAsset { SensorId = "SENS-404", MonitorId = "MON-404" });

            await vm.UpdatePestPacIRTs();

            Assert.True(Repository.Instance.GetPestPacAsset("MON-101", "SENS-001").AlreadySent);
            // The refused pair keeps AlreadySent false, so it stays queued for a later sync.
            Assert.False(Repository.Instance.GetPestPacAsset("MON-404", "SENS-404").AlreadySent);
            // Read back from the server to show MON-101 was stored as the sensor's asset id.
            var area = await new BackendConnector().GetArea("Customer-1", "Area-FL1");
            Assert.Equal("MON-101", area.Assets.Single(a => a.deviceId == "SENS-001").assetId);
        }
    }
}
