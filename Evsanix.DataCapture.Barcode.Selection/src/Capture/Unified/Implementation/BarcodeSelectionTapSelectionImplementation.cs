using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation
{
    /// <summary>
    /// Forwards tap selection properties to the native tap selection it creates.
    /// </summary>
    class BarcodeSelectionTapSelectionImplementation : BarcodeSelectionTapSelectionAbstract
    {
        public Barcode.Selection.Capture.BarcodeSelectionTapSelection PlatformImpl { get; private set; }

        /// <summary>
        /// Registered both ways, as the settings' SelectionType looks the pair up.
        /// </summary>
        public BarcodeSelectionTapSelectionImplementation(BarcodeSelectionTapSelection tapSelection)
        {
            PlatformImpl = Barcode.Selection.Capture.BarcodeSelectionTapSelection.Create();
            DependencyRegistry<IBarcodeSelectionType>.Add(PlatformImpl, tapSelection);
            DependencyRegistry<Barcode.Selection.Capture.IBarcodeSelectionType>.Add(tapSelection, PlatformImpl);
        }

        public override BarcodeSelectionFreezeBehavior FreezeBehavior
        {
            // Converted through the position of the native value in Values().
            get => PlatformImpl.FreezeBehavior.ToUnified();
            // The value must lie within the native Values() list or the conversion throws.
            set => PlatformImpl.FreezeBehavior = value.ToNative();
        }

        public override BarcodeSelectionTapBehavior TapBehavior
        {
            get => PlatformImpl.TapBehavior.ToUnified();
            set => PlatformImpl.TapBehavior = value.ToNative();
        }
    }
}
