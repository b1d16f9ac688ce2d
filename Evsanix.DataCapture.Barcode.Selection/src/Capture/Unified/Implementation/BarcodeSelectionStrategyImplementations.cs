using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation
{
    /// <summary>
    /// Registered both ways, as the aimer selection's SelectionStrategy looks the pair up.
    /// </summary>
    class BarcodeSelectionAutoSelectionStrategyImplementation : BarcodeSelectionAutoSelectionStrategyAbstract
    {
        /// <summary>
        /// The native strategy is held in no field; these two registry entries are the only link to
        /// it here.
        /// </summary>
        public BarcodeSelectionAutoSelectionStrategyImplementation(BarcodeSelectionAutoSelectionStrategy strategy)
        {
            var platformImpl = Barcode.Selection.Capture.BarcodeSelectionAutoSelectionStrategy.Create();
            DependencyRegistry<IBarcodeSelectionStrategy>.Add(platformImpl, strategy);
            DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionStrategy>.Add(strategy, platformImpl);
        }
    }

    /// <summary>
    /// Registered both ways for the same reason as the auto selection strategy.
    /// </summary>
    class BarcodeSelectionManualSelectionStrategyImplementation : BarcodeSelectionManualSelectionStrategyAbstract
    {
        /// <summary>
        /// The native strategy is reachable only through these two registry entries.
        /// </summary>
        public BarcodeSelectionManualSelectionStrategyImplementation(BarcodeSelectionManualSelectionStrategy strategy)
        {
            var platformImpl = Barcode.Selection.Capture.BarcodeSelectionManualSelectionStrategy.Create();
            DependencyRegistry<IBarcodeSelectionStrategy>.Add(platformImpl, strategy);
            DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionStrategy>.Add(strategy, platformImpl);
        }
    }
}
