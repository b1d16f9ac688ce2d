/*
 * Builds basic overlay backing objects and, the first time the type is used, installs the
 * default-brush delegates on BarcodeSelectionBasicOverlayAbstract. Each of the three creator
 * delegates matches one BarcodeSelectionBasicOverlayImplementation constructor, and the matching
 * Create overload invokes it. Each default-brush delegate converts the unified style to the
 * platform style, asks the platform overlay for its brush, and returns a unified Brush for it.
 */
using System;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified;
using Evsanix.DataCapture.Barcode.Selection.UI.Unified.Implementation;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI.Style.Unified;
using Evsanix.DataCapture.Core.UI.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Unified.Shared
{
    class BarcodeSelectionBasicOverlayFactory
    {
        /// <summary>
        /// creator_3 takes only the mode and the wrapper. creator_4 adds a DataCaptureView, and
        /// creator_6 adds both the current and the previous style; all arguments are passed
        /// straight through.
        /// </summary>
        private static readonly Func<BarcodeSelection, BarcodeSelectionBasicOverlay, BarcodeSelectionBasicOverlayAbstract> creator_3 = (BarcodeSelection barcodeSelection, BarcodeSelectionBasicOverlay overlay) =>
        {
            return new BarcodeSelectionBasicOverlayImplementation(barcodeSelection, overlay);
        };

        private static readonly Func<BarcodeSelection, DataCaptureView, BarcodeSelectionBasicOverlay, BarcodeSelectionBasicOverlayAbstract> creator_4 = (BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlay overlay) =>
        {
            return new BarcodeSelectionBasicOverlayImplementation(barcodeSelection, view, overlay);
        };

        private static readonly Func<BarcodeSelection, DataCaptureView, BarcodeSelectionBasicOverlayStyle, BarcodeSelectionBasicOverlayStyle, BarcodeSelectionBasicOverlay, BarcodeSelectionBasicOverlayAbstract> creator_6 = (BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style, BarcodeSelectionBasicOverlayStyle previousStyle, BarcodeSelectionBasicOverlay overlay) =>
        {
            return new BarcodeSelectionBasicOverlayImplementation(barcodeSelection, view, style, previousStyle, overlay);
        };

        /// <summary>
        /// As an explicit static constructor, this runs before the first instance is made or any
        /// static member is used. Any Create or IsSupported call on an instance therefore sees the
        /// delegates already assigned.
        /// </summary>
        static BarcodeSelectionBasicOverlayFactory()
        {
            BarcodeSelectionBasicOverlayAbstract.DefaultTrackedBrushForStyle = (BarcodeSelectionBasicOverlayStyle style) =>
            {
                var result = Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlay.DefaultTrackedBrushForStyle(style.ToNative());
                // Reusing the registered wrapper keeps a platform brush that is already known
                // mapped to the same Brush object. Only unknown platform brushes get a new wrapper
                // from Brush.Factory.
                if (!DependencyRegistry<Brush>.TryGet(result, out Brush wrappedResult))
                {
                    wrappedResult = Brush.Factory.Create(result);
                }
                return wrappedResult;
            };

            // The aimed, selected and selecting delegates repeat the tracked pattern and differ
            // only in which platform default they call.
            BarcodeSelectionBasicOverlayAbstract.DefaultAimedBrushForStyle = (BarcodeSelectionBasicOverlayStyle style) =>
            {
                var result = Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlay.DefaultAimedBrushForStyle(style.ToNative());
                if (!DependencyRegistry<Brush>.TryGet(result, out Brush wrappedResult))
                {
                    wrappedResult = Brush.Factory.Create(result);
                }
                return wrappedResult;
            };

            BarcodeSelectionBasicOverlayAbstract.DefaultSelectedBrushForStyle = (BarcodeSelectionBasicOverlayStyle style) =>
            {
                var result = Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlay.DefaultSelectedBrushForStyle(style.ToNative());
                if (!DependencyRegistry<Brush>.TryGet(result, out Brush wrappedResult))
                {
                    wrappedResult = Brush.Factory.Create(result);
                }
                return wrappedResult;
            };

            BarcodeSelectionBasicOverlayAbstract.DefaultSelectingBrushForStyle = (BarcodeSelectionBasicOverlayStyle style) =>
            {
                var result = Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlay.DefaultSelectingBrushForStyle(style.ToNative());
                if (!DependencyRegistry<Brush>.TryGet(result, out Brush wrappedResult))
                {
                    wrappedResult = Brush.Factory.Create(result);
                }
                return wrappedResult;
            };
        }

        /// <summary>
        /// All seven delegates must be non-null. The creators are readonly and set inline, so this
        /// becomes false only if some code clears a default-brush delegate through its public
        /// setter.
        /// </summary>
        public bool IsSupported => creator_3 != null && creator_4 != null && creator_6 != null
            && BarcodeSelectionBasicOverlayAbstract.DefaultTrackedBrushForStyle != null
            && BarcodeSelectionBasicOverlayAbstract.DefaultAimedBrushForStyle != null
            && BarcodeSelectionBasicOverlayAbstract.DefaultSelectedBrushForStyle != null
            && BarcodeSelectionBasicOverlayAbstract.DefaultSelectingBrushForStyle != null;

        /// <summary>
        /// The null-conditional call would yield null only if creator_3 were null, which its inline
        /// readonly initialiser rules out, so each overload returns a new implementation.
        /// </summary>
        public BarcodeSelectionBasicOverlayAbstract Create(BarcodeSelection barcodeSelection, BarcodeSelectionBasicOverlay overlay)
        {
            return creator_3?.Invoke(barcodeSelection, overlay);
        }

        public BarcodeSelectionBasicOverlayAbstract Create(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlay overlay)
        {
            return creator_4?.Invoke(barcodeSelection, view, overlay);
        }

        public BarcodeSelectionBasicOverlayAbstract Create(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style, BarcodeSelectionBasicOverlayStyle previousStyle, BarcodeSelectionBasicOverlay overlay)
        {
            return creator_6?.Invoke(barcodeSelection, view, style, previousStyle, overlay);
        }
    }
}
