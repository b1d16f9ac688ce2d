using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified
{
    public class BarcodeSelectionAutoSelectionStrategy : IBarcodeSelectionStrategy
    {
        private readonly BarcodeSelectionAutoSelectionStrategyAbstract implementation;

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        /// <summary>
        /// The public constructor lets callers build this strategy directly; the factory receives
        /// this wrapper.
        /// </summary>
        public BarcodeSelectionAutoSelectionStrategy()
        {
            implementation = Factory.Create(this);
        }

        /// <summary>
        /// Throws when the implementation is null, such as when the factory has no creator.
        /// </summary>
        internal BarcodeSelectionAutoSelectionStrategyAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionAutoSelectionStrategyFactory Factory { get; } = new BarcodeSelectionAutoSelectionStrategyFactory();
    }
}
