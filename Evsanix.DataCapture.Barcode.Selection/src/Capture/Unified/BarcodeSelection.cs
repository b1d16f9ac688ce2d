/*
 * Exposes the barcode selection capture mode as a thin wrapper. Every instance member forwards to
 * a BarcodeSelectionAbstract that the shared static Factory returns at construction. The wrapper
 * passes itself to that factory so the backing object can refer back to it. Callers build
 * instances through the two Create overloads, then set feedback and point of interest, apply
 * settings and attach listeners; Reset and UnfreezeCamera are passed straight through.
 */
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Common.Geometry.Unified;
using Evsanix.DataCapture.Core.Source.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelection : IDataCaptureMode
    {
        private readonly BarcodeSelectionAbstract implementation;

        /// <summary>
        /// Factory.Create runs once here and its result is never replaced, so every later call goes
        /// through the same backing object.
        /// </summary>
        internal BarcodeSelection(DataCaptureContext context, BarcodeSelectionSettings settings)
        {
            implementation = Factory.Create(context, settings, this);
        }

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        public static BarcodeSelection Create(DataCaptureContext context, BarcodeSelectionSettings settings)
        {
            return new BarcodeSelection(context, settings);
        }

        public static BarcodeSelection Create(BarcodeSelectionSettings settings)
        {
            // Passes null as the context, so the mode is built without a DataCaptureContext.
            return new BarcodeSelection(null, settings);
        }

        public bool Enabled
        {
            get => Current.Enabled;
            set => Current.Enabled = value;
        }

        public BarcodeSelectionFeedback Feedback
        {
            get => Current.Feedback;
            set => Current.Feedback = value;
        }

        public DataCaptureContext Context => Current.Context;

        public PointWithUnit? PointOfInterest
        {
            get => Current.PointOfInterest;
            set => Current.PointOfInterest = value;
        }

        public Task ApplySettingsAsync(BarcodeSelectionSettings settings) => Current.ApplySettingsAsync(settings);

        /// <summary>
        /// Reads the static delegate on BarcodeSelectionAbstract; if the delegate is unset or
        /// returns null, the getter throws rather than returning null.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings => BarcodeSelectionAbstract.RecommendedCameraSettings?.Invoke() ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        /// <summary>
        /// Every forwarding member goes through here, so a null factory result shows up as an
        /// exception on first use, not at construction.
        /// </summary>
        internal BarcodeSelectionAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionFactory Factory { get; } = new BarcodeSelectionFactory();

        public void AddListener(IBarcodeSelectionListener listener)
        {
            Current.AddListener(listener);
        }

        public void RemoveListener(IBarcodeSelectionListener listener)
        {
            Current.RemoveListener(listener);
        }

        public void Reset()
        {
            Current.Reset();
        }

        public void UnfreezeCamera()
        {
            Current.UnfreezeCamera();
        }
    }
}
