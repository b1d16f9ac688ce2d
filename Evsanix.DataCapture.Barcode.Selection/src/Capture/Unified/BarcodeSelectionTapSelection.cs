/*
 * Wraps the tap-based selection type, whose freeze and tap behaviors are read and written on a
 * backing object from the static Factory. The parameterless Create leaves both behaviors to that
 * backing object, while the two-argument Create hands them to the factory at construction.
 * BarcodeSelectionSettings installs this type as its default selection type.
 */
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionTapSelection : IBarcodeSelectionType
    {
        private readonly BarcodeSelectionTapSelectionAbstract implementation;

        internal BarcodeSelectionTapSelection()
        {
            implementation = Factory.Create(this);
        }

        /// <summary>
        /// Passes both behaviors and the wrapper itself to Factory.Create in one call. The backing
        /// object therefore starts with them, rather than receiving them through the setters
        /// afterwards.
        /// </summary>
        internal BarcodeSelectionTapSelection(
            BarcodeSelectionFreezeBehavior freezeBehavior,
            BarcodeSelectionTapBehavior tapBehavior
        ) {
            implementation = Factory.Create(freezeBehavior, tapBehavior, this);
        }

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        public static BarcodeSelectionTapSelection Create() {
            return new BarcodeSelectionTapSelection();
        }

        public static BarcodeSelectionTapSelection Create(
            BarcodeSelectionFreezeBehavior freezeBehavior,
            BarcodeSelectionTapBehavior tapBehavior)
        {
            return new BarcodeSelectionTapSelection(freezeBehavior, tapBehavior);
        }

        public BarcodeSelectionFreezeBehavior FreezeBehavior
        {
            get => Current.FreezeBehavior;
            set => Current.FreezeBehavior = value;
        }

        public BarcodeSelectionTapBehavior TapBehavior
        {
            get => Current.TapBehavior;
            set => Current.TapBehavior = value;
        }

        internal BarcodeSelectionTapSelectionAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        /// <summary>
        /// This Factory is private, unlike the internal Factory on the sibling wrappers, so other
        /// types cannot reach it through this class.
        /// </summary>
        private static BarcodeSelectionTapSelectionFactory Factory { get; } = new BarcodeSelectionTapSelectionFactory();
    }
}
