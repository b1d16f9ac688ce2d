using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Phone;
using SELDALIX.Backend;
using SELDALIX.Core.Dependencies;
using Xunit;

namespace SELDALIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheAppStartsAtLoginAndTheSeededUserReachesTheMainMenu()
        {
            var server = BackendServer.Start(0);
            try
            {
                Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", Path.Combine(AppContext.BaseDirectory, "flags.json"));
                PhonePlatform.Init();
                SELDALIX.Host.Program.Start(Directory.CreateTempSubdirectory().FullName, BackendEnvironment.PROD, server.Urls.First());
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
            }
            finally
            {
                Task.Run(() => server.StopAsync()).Wait();
            }
        }
    }
}
