/*
 * Backs the unified aimer selection with a platform BarcodeSelectionAimerSelection. It uses
 * DependencyRegistry to translate objects between the unified and platform type families in both
 * directions.
 */
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation
{
    class BarcodeSelectionAimerSelectionImplementation : BarcodeSelectionAimerSelectionAbstract
    {
        public Barcode.Selection.Capture.BarcodeSelectionAimerSelection PlatformImpl { get; private set; }

        public BarcodeSelectionAimerSelectionImplementation(BarcodeSelectionAimerSelection barcodeSelectionAimerSelection)
        {
            PlatformImpl = Barcode.Selection.Capture.BarcodeSelectionAimerSelection.Create();
            // Two mappings are recorded, platform object to wrapper and wrapper to platform
            // object, each under its own interface type, so lookups work either way.
            DependencyRegistry<IBarcodeSelectionType>.Add(PlatformImpl, barcodeSelectionAimerSelection);
            DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionType>.Add(barcodeSelectionAimerSelection, PlatformImpl);
        }

        /// <summary>
        /// Both accessors translate through the registry, so any strategy assigned here must
        /// already be registered against a platform counterpart.
        /// </summary>
        public override IBarcodeSelectionStrategy SelectionStrategy
        {
            get => DependencyRegistry<IBarcodeSelectionStrategy>.Get(PlatformImpl.SelectionStrategy);
            set => PlatformImpl.SelectionStrategy = DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionStrategy>.Get(value);
        }
    }
}
