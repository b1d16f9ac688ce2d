using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Data.Unified;
using Evsanix.DataCapture.Core.Source.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELDALIX.Core.ViewModel
{
    public class ScanSensorPageViewModel : BaseViewModel, IBarcodeCaptureListener
    {
        private IViewfinder viewfinder;
        private string barcodetext;
        private Xamarin.Forms.INavigation navigation;
        /// <summary>
        /// Counts format mismatches across scans on this page; it is never reset here.
        /// </summary>
        public int numtrials = 0;
        private string deviceVariant;
        private string BarcodeIdFormat;
        private bool shouldValidateSensorID;

        private int NumberOfRetries = 5;
        /// <summary>
        /// Camera, context and capture mode are shared from ScannerModel, so listeners added here
        /// must be removed when the page sleeps.
        /// </summary>
        public Camera Camera { get; private set; } = ScannerModel.Instance.CurrentCamera;
        public DataCaptureContext DataCaptureContext { get; private set; } = ScannerModel.Instance.DataCaptureContext;
        public BarcodeCapture BarcodeCapture { get; private set; } = ScannerModel.Instance.BarcodeCapture;

        public ScanSensorPageViewModel()
        {
            InitializeScanner();
        }

        public IViewfinder Viewfinder
        {
            get
            {
                return viewfinder;
            }
            set
            {
                SetProperty(ref viewfinder, value);
            }
        }

        public string BarCodeText
        {
            get
            {
                return barcodetext;
            }
            set
            {
                SetProperty(ref barcodetext, value);
            }
        }

        public Xamarin.Forms.INavigation Navigation
        {
            get
            {
                return navigation;
            }
            set
            {
                SetProperty(ref navigation, value);
            }
        }

        public string DeviceVariant
        {
            get
            {
                return deviceVariant;
            }
            set
            {
                // Set local values from repository
                BarcodeIdFormat = Core.Persistence.Repository.Instance
                    .GetDeviceAssetType(value)
                    ?.BarcodeIdFormat ?? "";
                SetProperty(ref deviceVariant, value);
            }
        }
        public bool ShouldValidateSensorID
        {
            get
            {
                return shouldValidateSensorID;
            }
            set
            {
                SetProperty(ref shouldValidateSensorID, value);
            }
        }

        /********************************  PUBLIC METHODS ***********************************************/

        /**
         * Call this method when the view model page goes to sleep.  It removes the barcode
         * listener and turns the camera off.
         */
        public Task OnSleep()
        {
            // Removing the listener stops scans reaching this page while it is hidden;
            // OnResumeAsync attaches it again when the camera is turned back on.
            BarcodeCapture.RemoveListener(this);
            // turn off the camera
            return Camera?.SwitchToDesiredStateAsync(FrameSourceState.Off);
        }

        /**
         * Call this method when the view model restarts.  Turns the camera on so that it can
         * resume scanning barcodes. Requires camera permission from the user.
         */
        public async Task OnResumeAsync()
        {
            // The camera is started only when permission is already granted or the user grants it
            // now; otherwise it stays off.
            if (await Permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted)
            {
                if (await Permissions.RequestAsync<Permissions.Camera>() == PermissionStatus.Granted)
                {
                    await ResumeFrameSource();
                }
            }
            else
            {
                await ResumeFrameSource();
            }
        }

        /************************************ PRIVATE METHODS  ***************************************************/
        private void InitializeScanner()
        {
            // The listener is attached once on construction.
            BarcodeCapture.AddListener(this);
            Viewfinder = new RectangularViewfinder(RectangularViewfinderStyle.Rounded, RectangularViewfinderLineStyle.Bold);
        }

        private Task ResumeFrameSource()
        {
            // Switch camera on to start streaming frames and enable the barcode capture mode.
            // The camera is started asynchronously and will take some time to completely turn on.
            // The listener is detached first so that it is never attached twice.
            BarcodeCapture.RemoveListener(this);
            BarcodeCapture.AddListener(this);
            return Camera?.SwitchToDesiredStateAsync(FrameSourceState.On);
        }
        public void OnObservationStarted(BarcodeCapture barcodeCapture)
        {
            // Capture is enabled when observation starts so scanning begins without a separate
            // call.
            barcodeCapture.Enabled = true;
        }

        public void OnObservationStopped(BarcodeCapture barcodeCapture)
        { }

        public void OnBarcodeScanned(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        {
            // Frames can arrive with no newly recognized barcode; only the first new barcode in a
            // session is used.
            if (!session.NewlyRecognizedBarcodes.Any())
                return;
            var barcode = session.NewlyRecognizedBarcodes[0];
            // Disable capture before checking the code so that further frames do not report
            // barcodes while this one is handled.
            barcodeCapture.Enabled = false;

            // An empty BarcodeIdFormat matches any input, so an unknown device variant lets every
            // code through.
            Regex isBarcodeIdFormatRegex = new Regex(BarcodeIdFormat, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            // When validation is on, a code that fails the format counts as a trial; capture is
            // re-enabled for another try until numtrials reaches NumberOfRetries. With 5 retries,
            // the fifth mismatch sets SCANNER_ERROR and leaves the page. When validation is off,
            // every code is accepted as scanned.
            if (!isBarcodeIdFormatRegex.IsMatch(barcode?.Data) && ShouldValidateSensorID)
            {
                numtrials++;
                if (numtrials < NumberOfRetries)
                {
                    barcodeCapture.Enabled = true;
                    return;
                }
                else if (numtrials >= NumberOfRetries)
                {
                    BarCodeText = ("SCANNER_ERROR");
                }
            }
            else
            {
                var symbology = new SymbologyDescription(barcode.Symbology);
                BarCodeText = (barcode.Data);
            }

            // turn off the camera
            Camera?.SwitchToDesiredStateAsync(FrameSourceState.Off);

            // pop the navigation on the main thread
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();
            });
        }

        public void OnSessionUpdated(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        { }
    }
}
