using System.Linq;
using Phone;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.UI;
using SELDALIX.UI.Pages;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace SELDALIX.Tests
{
    public class ScanPageTests
    {
        /// <summary>
        /// The dialog list is cleared before any alert is answered, so alerts raised by the answers
        /// wait for the next call instead of being wiped. Settle then lets the continuations run.
        /// </summary>
        static string[] AnswerAlerts()
        {
            var alerts = PhonePlatform.Dialogs.OfType<AlertArguments>().ToList();
            PhonePlatform.Dialogs.Clear();
            alerts.ForEach(a => a.SetResult(false));
            PhonePlatform.Settle();
            return alerts.Select(a => a.Message).ToArray();
        }

        [Fact]
        public void AnEmptyIdGetsTheScannerErrorAndThePageStillAnswers()
        {
            // Only the app and store setup is needed here, and the returned page is dropped.
            SkipPageTests.NextPage("r1");
            // This type has a Sensor barcode label and an id format, so an empty id fails
            // validation.
            Repository.Instance.InsertDeviceAssetTypes(new() { new DeviceAssetType { ID = "Trap", BarcodeLabelsStr = "Sensor", BarcodeIdFormat = "^S[0-9]+$" } });
            var details = new DeviceInstallationDetails("k", "Trap") { Asset = new Asset { OwningAreaId = "k" } };
            var nav = (Application.Current.MainPage = new NavigationPage(new ContentPage())).Navigation;

            foreach (var (page, button) in new (Page, string)[] { (new ScanSensorIdPage(details), "btnConfirmRetrofit"), (new ScanMonitorIdPage(details), "btnOK") })
            {
                nav.PushAsync(page).Wait();
                // Alerts raised while pushing are cleared first, so each tap is checked against
                // its own alerts only.
                AnswerAlerts();
                // The tap lock is let go once the alert is answered, so a second tap answers too.
                for (int tap = 1; tap <= 2; tap++)
                {
                    ((IButtonController)page.FindByName<Button>(button)).SendClicked();
                    PhonePlatform.Settle();
                    Assert.Contains(AppResources.SCANNER_ERROR, AnswerAlerts());
                }
            }
        }

        [Fact]
        public void ABarcodeReadByTheScannerIsHandedBackWhenThePageCloses()
        {
            SkipPageTests.NextPage("r1");
            var nav = (Application.Current.MainPage = new NavigationPage(new ContentPage())).Navigation;
            var page = new ScanSensorPage("RalsarexSensorMultiCatch");
            string read = null;
            page.ScannerSucceeded += (s, e) => read = e.barcodetext;
            nav.PushAsync(page).Wait();
            PhonePlatform.Settle();

            // The barcode is set only on the view model, and the ScannerSucceeded event is
            // expected when the page closes.
            page.viewModel.BarCodeText = "S123";
            nav.PopAsync().Wait();
            PhonePlatform.Settle();

            Assert.Equal("S123", read);
        }
    }
}
