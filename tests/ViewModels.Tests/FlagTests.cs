using System;
using System.IO;
using Newtonsoft.Json;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Services;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class FlagTests
    {
        [Fact]
        public void LoginFlagsReachTheSettingsAndTheMenu()
        {
            TestStore.Reset();
            var flags = Path.GetTempFileName();
            // The two settings flags are JSON strings inside JSON, so they are parsed twice.
            // RMS-4077 is a plain boolean.
            File.WriteAllText(flags, """{"barcode-scanner": "{\"barcodeScanner\":\"zxing\"}", "privacy-policy-data": "{\"privacyPolicyUrl\":\"https://privacy.example/p\"}", "RMS-4077": true}""");
            Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", flags);
            Native.Instance.FeatureFlagsConnector = new FeatureFlagsConnector();
            // Phone reports version "9.9", which becomes FF_ReleaseVersion.
            Native.Instance.DeviceInfo = new Phone();
            var vm = new LoginPageViewModel();

            vm.Initialize();

            Assert.Equal("9.9", vm.FF_ReleaseVersion);
            Assert.Equal("zxing", JsonConvert.DeserializeObject<ScannerFF>(Configuration.Barcode_Scanner).barcodeScanner);
            var menu = new MainPageViewModel();
            Assert.Equal("https://privacy.example/p", menu.PrivacyPolicyPage);
            // Only the presence of the key is checked, not its value.
            Assert.True(menu.FFlags.ContainsKey("RMS-4077"));
        }
    }
}
