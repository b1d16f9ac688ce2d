/*
 * Presents one selection session's results: newly selected, newly unselected and all selected
 * barcodes, per-barcode counts and frame identifiers. Each read is forwarded to a
 * BarcodeSelectionSessionAbstract handed in by internal code, and there is no public way to create
 * one.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionSession
    {
        private readonly BarcodeSelectionSessionAbstract implementation;

        /// <summary>
        /// Unlike the factory-built wrappers, this one gets its backing object from the caller,
        /// which is checked with RequireNotNull before it is stored.
        /// </summary>
        internal BarcodeSelectionSession(BarcodeSelectionSessionAbstract implementation)
        {
            this.implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        }

        /// <summary>
        /// Fixed at true rather than asked of a factory, since this type does no creation of its
        /// own.
        /// </summary>
        public static bool IsSupported => true;

        public IList<Barcode.Data.Unified.Barcode> NewlySelectedBarcodes => Current.NewlySelectedBarcodes;

        public IList<Barcode.Data.Unified.Barcode> NewlyUnselectedBarcodes => Current.NewlyUnselectedBarcodes;

        public IList<Barcode.Data.Unified.Barcode> SelectedBarcodes => Current.SelectedBarcodes;

        public void Reset()
        {
            Current.Reset();
        }

        public int GetCount(Barcode.Data.Unified.Barcode barcode)
        {
            return Current.GetCount(barcode);
        }

        public long FrameSequenceId => Current.FrameSequenceId;

        public int LastProcessedFrameId => Current.LastProcessedFrameId;

        internal BarcodeSelectionSessionAbstract Current
            => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();
    }
}
