using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Data.Unified;
using Evsanix.DataCapture.Core.Source.Unified;
using Xunit;

namespace Evsanix.Tests
{
    public class ScanChainTests
    {
        /// <summary>
        /// The app's chain (ScannerModel) joins its native objects; with no Java engine behind the
        /// runtime no callback comes: the camera never reports on, and no scan reaches a listener.
        /// </summary>
        [Fact]
        public void AppChainBuildsButNothingComesBackWithoutTheEngine()
        {
            var camera = Camera.GetCamera(CameraPosition.WorldFacing);
            // The async calls are not awaited, because without the engine they never finish.
            camera.ApplySettingsAsync(BarcodeCapture.RecommendedCameraSettings);
            var context = DataCaptureContext.ForLicenseKey("");
            context.SetFrameSourceAsync(camera);
            var settings = BarcodeCaptureSettings.Create();
            settings.EnableSymbologies(new HashSet<Symbology> { Symbology.Qr, Symbology.DataMatrix });
            var capture = BarcodeCapture.Create(context, settings);
            var listener = new Listener();

            capture.AddListener(listener);
            // The task is kept so its state can be checked.
            var switching = camera.SwitchToDesiredStateAsync(FrameSourceState.On);
            // The listener is removed before the assertions, so Calls covers only the span it was
            // registered.
            capture.RemoveListener(listener);

            Assert.False(switching.IsCompleted);
            Assert.Equal(0, listener.Calls);
        }

        class Listener : IBarcodeCaptureListener
        {
            /// <summary>
            /// Every callback adds to one counter, so any callback makes the test fail.
            /// </summary>
            public int Calls;
            public void OnObservationStarted(BarcodeCapture barcodeCapture) => Calls++;
            public void OnObservationStopped(BarcodeCapture barcodeCapture) => Calls++;
            public void OnBarcodeScanned(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData) => Calls++;
            public void OnSessionUpdated(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData) => Calls++;
        }
    }
}
