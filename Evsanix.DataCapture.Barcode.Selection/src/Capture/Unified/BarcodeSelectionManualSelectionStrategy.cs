using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionManualSelectionStrategy : IBarcodeSelectionStrategy
    {
        private readonly BarcodeSelectionManualSelectionStrategyAbstract implementation;

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        /// <summary>
        /// Public constructor; the wrapper is passed so the implementation can map to it.
        /// </summary>
        public BarcodeSelectionManualSelectionStrategy()
        {
            implementation = Factory.Create(this);
        }

        /// <summary>
        /// Throws when the factory produced no implementation.
        /// </summary>
        internal BarcodeSelectionManualSelectionStrategyAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionManualSelectionStrategyFactory Factory { get; } = new BarcodeSelectionManualSelectionStrategyFactory();
    }
}
