/*
 * Generic base for pages where a monitor barcode is scanned into the view model's ScanId. The
 * constructor initialises the VM from the installation details and decides whether scanned text
 * must match the asset type's barcode format. On a simulator the scan button fills in a fixed id;
 * otherwise it starts the scanner named in configuration. ZXing reports each read to
 * HandleScanResult, while the Evsanix page raises succeeded or failed events. Invalid ZXing reads
 * are counted, and the fifth one cancels scanning with an error alert.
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

namespace SELDALIX.UI.Pages
{
    public class BaseScanMonitorIdPage<VM> : Xamarin.Forms.ContentPage, ITapLock where VM : BaseScanMonitorIdViewModel, new()
    {
        static readonly string TAG = "BaseScanMonitorIdPage";
        private MobileBarcodeScanner ZxingScanner;
        private ScanSensorPage EvsanixScanner;
        /// <summary>
        /// Number of non-matching ZXing reads after which scanning is cancelled.
        /// </summary>
        private int NumberOfRetries = 5;
        private bool ShouldValidateSensorID = true;
        private int trials;
        private string DeviceVariant;
        public VM vm;
        TapLock ITapLock.TapLockVar { get; set; }
        public BaseScanMonitorIdPage(DeviceInstallationDetails deviceDetails)
        {
            Log.Debug(TAG, ".ctor");
            vm = new VM();
            vm.Init(deviceDetails);
            this.BindingContext = vm;
            if (deviceDetails != null)
            {
                DeviceVariant = deviceDetails.DeviceVariant;
            }

            // Format checks apply only when the device has exactly one barcode; with any other
            // count, every scanned text is accepted.
            ShouldValidateSensorID = (deviceDetails.BarcodesCount == 1);
            // For example, an asset type label of Monitor gives the title "Scan Monitor Barcode".
            this.Title = "Scan " + Repository.Instance.GetDeviceAssetType(deviceDetails.DeviceVariant).Label + " Barcode";
        }

        public void BtnScanAssetBarcode_Clicked(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {
                if (Native.Instance.DeviceInfo.IsSimulator)
                {
                    vm.ScanId = "009991221912";
                }
                else
                {
                    // Reset for each scan session so that failed reads from an earlier session
                    // don't count.
                    trials = 0;
                    // Configuration chooses the scanner: "zxing" scans inline, "evsanix" pushes a
                    // scanner page. Any other value does nothing.
                    var barcodeScanner = JsonConvert.DeserializeObject<ScannerFF>(Configuration.Barcode_Scanner);

                    if (barcodeScanner.barcodeScanner == "zxing")
                    {
                        ZxingScanner = new MobileBarcodeScanner();
                        ZxingScanner.ScanContinuously(HandleScanResult);
                    }

                    if (barcodeScanner.barcodeScanner == "evsanix")
                    {
                        EvsanixScanner = new ScanSensorPage(DeviceVariant, ShouldValidateSensorID);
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
                // Released once scanning has started; scan results arrive later through callbacks,
                // outside the lock.
                this.ReleaseTapLock();
            }
        }
        
        private void HandleScanResult(ZXing.Result result)
        {
            // The pattern comes from the asset type for this variant and is matched
            // case-insensitively.
            Regex r = new Regex(Repository.Instance.GetDeviceAssetType(DeviceVariant)?.BarcodeIdFormat ?? string.Empty, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            if (!r.IsMatch(result.Text) && ShouldValidateSensorID)
            {
                // For example, five non-matching reads take trials from 1 to 5; the fifth cancels
                // the scanner and shows the alert.
                trials++;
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
                    vm.ScanId = result.Text;
                }
                // Cancelling the scanner is queued on the main thread, as the alerts are.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    ZxingScanner.Cancel();
                });
            }
        }

        private void Scanner_ScannerFailed(object sender, EventArgs e)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await this.DisplayAlert("Error", AppResources.SCANNER_ERROR, "Ok");
            });
        }

        private void Scanner_ScannerSucceeded(object sender, ScannerSensorEventArgs e)
        {
            if (e != null && e?.barcodetext != null)
            {
                // Only non-null barcode text replaces ScanId; otherwise the previous value stays.
                vm.ScanId = e?.barcodetext;
            }
        }
    }
}
