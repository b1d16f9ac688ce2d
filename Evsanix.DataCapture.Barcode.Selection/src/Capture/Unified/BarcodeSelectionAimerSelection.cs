/*
 * Wraps the aimer-based selection type around a backing object from its static Factory. Each new
 * instance starts with a BarcodeSelectionManualSelectionStrategy as its strategy, and reads and
 * writes of SelectionStrategy are forwarded to the backing object.
 */
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionAimerSelection : IBarcodeSelectionType
    {
        private readonly BarcodeSelectionAimerSelectionAbstract implementation;

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        internal BarcodeSelectionAimerSelection()
        {
            implementation = Factory.Create(this);
            // This must follow the assignment above, because the setter goes through Current,
            // which throws while implementation is still null.
            SelectionStrategy = new BarcodeSelectionManualSelectionStrategy();
        }

        public static BarcodeSelectionAimerSelection Create()
        {
            return new BarcodeSelectionAimerSelection();
        }

        public IBarcodeSelectionStrategy SelectionStrategy
        {
            get => Current.SelectionStrategy;
            set => Current.SelectionStrategy = value;
        }

        internal BarcodeSelectionAimerSelectionAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionAimerSelectionFactory Factory { get; } = new BarcodeSelectionAimerSelectionFactory();
    }
}
