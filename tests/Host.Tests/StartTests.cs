using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Phone;
using SELDALIX.Backend;
using SELDALIX.Core.Dependencies;
using Xunit;

namespace SELDALIX.Tests
{
    public class StartTests
    {
        /// <summary>Starts the backend stand-in and the app, logs the seeded user in and leaves the phone on the main menu.</summary>
        static PhoneScreen LogIn(WebApplication server)
        {
            Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", Path.Combine(AppContext.BaseDirectory, "flags.json"));
            PhonePlatform.Init();
            SELDALIX.Host.Program.Start(Directory.CreateTempSubdirectory().FullName, BackendEnvironment.PROD, server.Urls.First());
            // The store outlives one test, so each phone starts logged out, as the logout button leaves it.
            SELDALIX.Core.Configuration.ResetSettingsToDefaults();
            var phone = new PhoneScreen(new App());

            Assert.Contains("(LoginPage)", phone.Render());
            phone.Execute("type enLogin tech@example.com");
            phone.Execute("type enPass pw");
            // The first login downloads the customer's areas before the menu; the phone waits
            // for the sync page's DONE button to show.
            Assert.Contains("(SyncPage)", phone.Execute("tap btnLogin"));
            var menu = phone.Execute("tap btnExit");
            Assert.Contains("(MainPage)", menu);
            Assert.Contains("btnAddAssets", menu);
            return phone;
        }

        [Fact]
        public void TheAppStartsAtLoginAndTheSeededUserReachesTheMainMenu()
        {
            var server = BackendServer.Start(0);
            try
            {
                LogIn(server);
            }
            finally
            {
                Task.Run(() => server.StopAsync()).Wait();
            }
        }

        [Fact]
        public void ADevicesMessagesFromAndToOneDayAreThatWholeDays()
        {
            var server = BackendServer.Start(0);
            try
            {
                var phone = LogIn(server);
                phone.Execute("tap btnMessages");
                phone.Execute("type assetBarcode SENS-001");
                Assert.Contains("(MessagesListPage)", phone.Execute("tap btnConfirmRetrofit"));
                phone.Execute("date dtFrom 2024-05-02");

                var list = phone.Execute("date dtTo 2024-05-02");
                Assert.Contains("2024-05-02T06:30:00Z", list);
                Assert.DoesNotContain("2024-05-01T10:00:00Z", list);
            }
            finally
            {
                Task.Run(() => server.StopAsync()).Wait();
            }
        }
    }
}
