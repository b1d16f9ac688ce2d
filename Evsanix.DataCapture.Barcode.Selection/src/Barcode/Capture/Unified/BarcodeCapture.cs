using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Data.Unified;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Barcode.Capture.Unified
{
    /// <summary>
    /// The capture mode that reads single barcodes and reports them to its listeners.
    /// </summary>
    public class BarcodeCapture : IDataCaptureMode
    {
        /// <summary>
        /// Null only when the factory's creator returns null; Current then throws instead of
        /// letting a NullReferenceException through.
        /// </summary>
        private readonly BarcodeCaptureAbstract implementation;

        internal BarcodeCapture(DataCaptureContext context, BarcodeCaptureSettings settings)
        {
            // Passes this wrapper so the implementation can register it against the native mode,
            // and native callbacks hand back this same instance.
            implementation = Factory.Create(context, settings, this);
        }

        public static bool IsSupported => Factory.IsSupported;

        public static BarcodeCapture Create(DataCaptureContext context, BarcodeCaptureSettings settings)
        {
            return new BarcodeCapture(context, settings);
        }

        /// <summary>
        /// Goes through Factory first, whose static constructor sets the provider.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings => Factory.IsSupported ? BarcodeCaptureAbstract.RecommendedCameraSettings() : throw ArgumentValidation.NotImplementedInReferenceAssembly();

        public bool Enabled
        {
            get => Current.Enabled;
            set => Current.Enabled = value;
        }

        public void AddListener(IBarcodeCaptureListener listener)
        {
            Current.AddListener(listener);
        }

        public void RemoveListener(IBarcodeCaptureListener listener)
        {
            Current.RemoveListener(listener);
        }

        /// <summary>
        /// Every public member goes through here, so a missing implementation always surfaces as
        /// NotImplementedInReferenceAssembly.
        /// </summary>
        internal BarcodeCaptureAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        /// <summary>
        /// Creating this instance runs the factory's static constructor, which sets
        /// BarcodeCaptureAbstract.RecommendedCameraSettings.
        /// </summary>
        internal static BarcodeCaptureFactory Factory { get; } = new BarcodeCaptureFactory();
    }

    public class BarcodeCaptureSettings
    {
        private readonly BarcodeCaptureSettingsAbstract implementation;

        internal BarcodeCaptureSettings()
        {
            // The implementation registers its native settings under this instance;
            // BarcodeCapture.Create looks them up from it.
            implementation = Factory.Create(this);
        }

        public static bool IsSupported => Factory.IsSupported;

        public static BarcodeCaptureSettings Create()
        {
            return new BarcodeCaptureSettings();
        }

        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            Current.EnableSymbologies(symbologies);
        }

        internal BarcodeCaptureSettingsAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeCaptureSettingsFactory Factory { get; } = new BarcodeCaptureSettingsFactory();
    }

    /// <summary>
    /// What one processed frame found; only valid during the listener call it is passed to.
    /// </summary>
    public class BarcodeCaptureSession
    {
        private readonly BarcodeCaptureSessionAbstract implementation;

        internal BarcodeCaptureSession(BarcodeCaptureSessionAbstract implementation)
        {
            // A null implementation is rejected here, so Current never throws for a session.
            this.implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        }

        /// <summary>
        /// Each read builds a new list of new Barcode wrappers, so instances from two reads are
        /// never the same objects.
        /// </summary>
        public IList<Barcode.Data.Unified.Barcode> NewlyRecognizedBarcodes => Current.NewlyRecognizedBarcodes;

        internal BarcodeCaptureSessionAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();
    }

    public interface IBarcodeCaptureListener
    {
        void OnObservationStarted(BarcodeCapture barcodeCapture);

        void OnObservationStopped(BarcodeCapture barcodeCapture);

        void OnBarcodeScanned(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData);

        void OnSessionUpdated(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData);
    }

    /// <summary>
    /// The settings of one symbology; wraps the native ones.
    /// </summary>
    public class SymbologySettings
    {
        internal SymbologySettings(Capture.SymbologySettings nativeSettings)
        {
            // Stores the native settings keyed by this wrapper; each wrapper needs its own entry
            // to reach them.
            DependencyRegistry<Capture.SymbologySettings>.Add(this, ArgumentValidation.RequireNotNull(nativeSettings, nameof(nativeSettings)));
        }
    }
}
