using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Unified.Implementation;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Barcode.Capture.Unified.Shared
{
    /// <summary>
    /// The seam between the public BarcodeCapture and the platform implementation.
    /// </summary>
    abstract class BarcodeCaptureAbstract
    {
        public abstract bool Enabled { get; set; }

        public abstract void AddListener(IBarcodeCaptureListener listener);

        public abstract void RemoveListener(IBarcodeCaptureListener listener);

        /// <summary>
        /// Stays null until the factory's static constructor assigns it.
        /// </summary>
        public static Func<CameraSettings> RecommendedCameraSettings { get; set; }
    }

    class BarcodeCaptureFactory
    {
        /// <summary>
        /// A fixed lambda, so creator is never null and IsSupported rests on
        /// RecommendedCameraSettings.
        /// </summary>
        private static readonly Func<DataCaptureContext, BarcodeCaptureSettings, BarcodeCapture, BarcodeCaptureAbstract> creator =
            (context, settings, barcodeCapture) => new BarcodeCaptureImplementation(context, settings, barcodeCapture);

        /// <summary>
        /// Runs before the first instance exists, which BarcodeCapture.Factory's initializer
        /// creates.
        /// </summary>
        static BarcodeCaptureFactory()
        {
            // Each call wraps the native recommended settings in a new CameraSettings.
            BarcodeCaptureAbstract.RecommendedCameraSettings = () => new CameraSettings(Capture.BarcodeCapture.RecommendedCameraSettings);
        }

        public bool IsSupported => creator != null && BarcodeCaptureAbstract.RecommendedCameraSettings != null;

        public BarcodeCaptureAbstract Create(DataCaptureContext context, BarcodeCaptureSettings settings, BarcodeCapture barcodeCapture)
        {
            // Returns null only if creator is null; the wrapper's Current then throws.
            return creator?.Invoke(context, settings, barcodeCapture);
        }
    }

    abstract class BarcodeCaptureSettingsAbstract
    {
        public abstract void EnableSymbologies(ICollection<Symbology> symbologies);
    }

    class BarcodeCaptureSettingsFactory
    {
        private static readonly Func<BarcodeCaptureSettings, BarcodeCaptureSettingsAbstract> creator =
            settings => new BarcodeCaptureSettingsImplementation(settings);

        /// <summary>
        /// No static constructor here, so only the creator is checked.
        /// </summary>
        public bool IsSupported => creator != null;

        public BarcodeCaptureSettingsAbstract Create(BarcodeCaptureSettings settings)
        {
            return creator?.Invoke(settings);
        }
    }

    abstract class BarcodeCaptureSessionAbstract
    {
        public abstract IList<Barcode.Data.Unified.Barcode> NewlyRecognizedBarcodes { get; }
    }
}
