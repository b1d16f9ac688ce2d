/*
 * Generic base for pages where a sensor or gateway barcode is scanned. The view model's isGateway
 * flag decides whether the text goes to GatewayId or SensorId. The constructor only binds the view
 * model and keeps the device variant, which selects the barcode format. Scanned text is always
 * checked against that format. On a simulator the scan button fills in a fixed id; otherwise it
 * starts the configured scanner. ZXing streams reads to HandleScanResult, while the Evsanix page
 * raises succeeded or failed events. Non-matching ZXing reads are counted, and the fifth one
 * cancels scanning with an error alert.
 */
using System;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.UI.Resx;
using ZXing.Mobile;
using Xamarin.Essentials;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Persistence;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace SELDALIX.UI.Pages
{
    public class BaseScanSensorIdPage<VM> : Xamarin.Forms.ContentPage, ITapLock where VM : BaseScanSensorIdViewModel, new()
    {
        static readonly string TAG = "BaseScanSensorIdPage";
        private MobileBarcodeScanner ZxingScanner;
        private ScanSensorPage EvsanixScanner;
        private int NumberOfRetries = 5;
        private int trials;
        private string DeviceVariant;
        public VM vm;
        TapLock ITapLock.TapLockVar { get; set; }
        /// <summary>
        /// deviceDetails is optional; without it, DeviceVariant stays null.
        /// </summary>
        public BaseScanSensorIdPage(string title, DeviceInstallationDetails deviceDetails = null)
        {
            Log.Debug(TAG, ".ctor");
            vm = new VM();
            this.BindingContext = vm;
            if (deviceDetails != null)
            {
                DeviceVariant= deviceDetails.DeviceVariant; 
            }
            
            this.Title = title;
        }

        /// <summary>
        /// Declared async void so the camera permission can be awaited inside a click handler; the
        /// tap lock is held until the scanner has been started.
        /// </summary>
        public async void BtnScanRetrofitBarcode_Clicked(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {
                if (Native.Instance.DeviceInfo.IsSimulator)
                {
                    if (vm.isGateway)
                    {
                        vm.GatewayId = "006661221912";
                    }
                    else
                    {
                        vm.SensorId = "006661221912";
                    }
                }
                else
                {
                    trials = 0;
                    // The scanner name is read from configuration on every tap, so a change takes
                    // effect on the next scan.
                    var barcodeScanner = JsonConvert.DeserializeObject<ScannerFF>(Configuration.Barcode_Scanner);

                    if (barcodeScanner.barcodeScanner == "zxing")
                    {
                        ZxingScanner = new MobileBarcodeScanner();
                        ZxingScanner.ScanContinuously(HandleScanResult);
                    }

                    if (barcodeScanner.barcodeScanner == "evsanix")
                    {
                        // Camera permission is requested before the Evsanix page opens. The page
                        // is pushed even if the permission is denied.
                        var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

                        if (status != PermissionStatus.Granted)
                        {
                           status =  await Permissions.RequestAsync<Permissions.Camera>();
                        }
                        // true turns barcode format validation on inside the Evsanix page.
                        EvsanixScanner = new ScanSensorPage(DeviceVariant, true);
                        EvsanixScanner.ScannerSucceeded -= Scanner_ScannerSucceeded;
                        EvsanixScanner.ScannerSucceeded += Scanner_ScannerSucceeded;

                        EvsanixScanner.ScannerFailed -= Scanner_ScannerFailed;
                        EvsanixScanner.ScannerFailed += Scanner_ScannerFailed;
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushAsync(EvsanixScanner);
                        });
                    }
                }
                // Released once the Evsanix push has been queued, not after it runs, and before
                // any scan result arrives.
                this.ReleaseTapLock();
            }
        }
        
        private void HandleScanResult(ZXing.Result result)
        {
            Regex r = new Regex(Repository.Instance.GetDeviceAssetType(DeviceVariant)?.BarcodeIdFormat ?? string.Empty, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            // There is no opt-out here: every ZXing read must match the format to be accepted.
            if (!r.IsMatch(result.Text))
            {
                trials++;
                // For example, with NumberOfRetries at 5, failing reads 1 to 4 are ignored
                // silently; the fifth cancels the scanner and shows the error alert.
                if (trials >= NumberOfRetries)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        ZxingScanner.Cancel();
                        await this.DisplayAlert("Error", AppResources.SCANNER_ERROR, "Ok");
                    });
                }
            }
            else
            {
                if (result != null)
                {
                    // The same flag routes simulator ids and Evsanix results, so all three sources
                    // fill the same property.
                    if (vm.isGateway)
                    {
                        vm.GatewayId = result.Text;
                    }
                    else
                    {
                        vm.SensorId = result.Text;
                    }
                }
                // A valid read stops continuous scanning; the cancel is queued on the main thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    ZxingScanner.Cancel();
                });
            }
        }

        private void Scanner_ScannerFailed(object sender, EventArgs e)
        {
            // Only shows the alert; the ids keep their previous values.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await this.DisplayAlert("Error", AppResources.SCANNER_ERROR, "Ok");
            });
        }

        private void Scanner_ScannerSucceeded(object sender, ScannerSensorEventArgs e)
        {
            // A null event or null barcode text is ignored.
            if (e != null && e?.barcodetext != null)
            {
                if (vm.isGateway)
                {
                    vm.GatewayId = e?.barcodetext;
                }
                else
                {
                    vm.SensorId = e?.barcodetext;
                }
            }
        }
    }
}
