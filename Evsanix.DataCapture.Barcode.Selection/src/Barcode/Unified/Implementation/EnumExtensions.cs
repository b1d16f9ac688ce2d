using System;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified;
using Evsanix.DataCapture.Barcode.Selection.UI.Unified;

namespace Evsanix.DataCapture.Barcode.Unified.Implementation
{
    /// <summary>
    /// Maps the Unified barcode enums to the native enum objects and back.
    /// </summary>
    static class EnumExtensions
    {
        /// <summary>
        /// Only Qr and DataMatrix have a counterpart; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Data.Symbology ToNative(this Symbology symbology) => symbology switch
        {
            Symbology.Qr => Data.Symbology.Qr,
            Symbology.DataMatrix => Data.Symbology.DataMatrix,
            _ => throw new ArgumentOutOfRangeException(nameof(symbology))
        };

        /// <summary>
        /// The reverse of ToNative, with the same two symbologies and the same exception for the
        /// rest.
        /// </summary>
        public static Symbology ToUnified(this Data.Symbology symbology) =>
            symbology == Data.Symbology.Qr ? Symbology.Qr
            : symbology == Data.Symbology.DataMatrix ? Symbology.DataMatrix
            : throw new ArgumentOutOfRangeException(nameof(symbology));

        /// <summary>
        /// Frame is the only style mapped; any other value throws.
        /// </summary>
        public static Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle ToNative(this BarcodeSelectionBasicOverlayStyle style) => style switch
        {
            BarcodeSelectionBasicOverlayStyle.Frame => Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle.Frame,
            _ => throw new ArgumentOutOfRangeException(nameof(style))
        };

        // The behaviours follow the native declaration order.
        public static Selection.Capture.BarcodeSelectionFreezeBehavior ToNative(this BarcodeSelectionFreezeBehavior behavior) =>
            Selection.Capture.BarcodeSelectionFreezeBehavior.Values()[(int)behavior];

        /// <summary>
        /// Matched by Handle. The index found is the Unified value, e.g. the native value at
        /// position 2 becomes (BarcodeSelectionFreezeBehavior)2; no match gives -1, which the cast
        /// passes through.
        /// </summary>
        public static BarcodeSelectionFreezeBehavior ToUnified(this Selection.Capture.BarcodeSelectionFreezeBehavior behavior) =>
            (BarcodeSelectionFreezeBehavior)Array.FindIndex(Selection.Capture.BarcodeSelectionFreezeBehavior.Values(), b => b.Handle == behavior.Handle);

        /// <summary>
        /// The Unified value is an index into Values(); one past the end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Selection.Capture.BarcodeSelectionTapBehavior ToNative(this BarcodeSelectionTapBehavior behavior) =>
            Selection.Capture.BarcodeSelectionTapBehavior.Values()[(int)behavior];

        /// <summary>
        /// Same index mapping as for freeze behaviours, matched by Handle.
        /// </summary>
        public static BarcodeSelectionTapBehavior ToUnified(this Selection.Capture.BarcodeSelectionTapBehavior behavior) =>
            (BarcodeSelectionTapBehavior)Array.FindIndex(Selection.Capture.BarcodeSelectionTapBehavior.Values(), b => b.Handle == behavior.Handle);
    }
}
