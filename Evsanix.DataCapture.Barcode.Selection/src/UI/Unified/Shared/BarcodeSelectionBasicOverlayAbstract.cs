/*
 * Declares what a basic selection overlay backing object must supply: brushes for tracked, aimed,
 * selected and selecting barcodes, switches for scan-area guides and hints, and its viewfinder. It
 * also carries static delegates that map an overlay style to its default brushes.
 */
using System;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Source.Unified;
using Evsanix.DataCapture.Core.UI.Style.Unified;
using Evsanix.DataCapture.Core.UI.Unified;
using Evsanix.DataCapture.Core.UI.Viewfinder.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Unified.Shared
{
    abstract class BarcodeSelectionBasicOverlayAbstract
    {
        public abstract Brush TrackedBrush
        {
            get;
            set;
        }

        public abstract Brush AimedBrush
        {
            get;
            set;
        }

        public abstract Brush SelectedBrush
        {
            get;
            set;
        }

        public abstract Brush SelectingBrush
        {
            get;
            set;
        }

        public abstract bool ShouldShowScanAreaGuides
        {
            get;
            set;
        }

        public abstract bool ShouldShowHints
        {
            get;
            set;
        }

        public abstract IViewfinder Viewfinder { get; }


        /// <summary>
        /// These four delegates start as null and are assigned by the static constructor of
        /// BarcodeSelectionBasicOverlayFactory. Reading them before that type is first used yields
        /// null.
        /// </summary>
        public static Func<BarcodeSelectionBasicOverlayStyle, Brush> DefaultTrackedBrushForStyle { get; set; }

        public static Func<BarcodeSelectionBasicOverlayStyle, Brush> DefaultAimedBrushForStyle { get; set; }

        public static Func<BarcodeSelectionBasicOverlayStyle, Brush> DefaultSelectedBrushForStyle { get; set; }

        public static Func<BarcodeSelectionBasicOverlayStyle, Brush> DefaultSelectingBrushForStyle { get; set; }
    }
}
