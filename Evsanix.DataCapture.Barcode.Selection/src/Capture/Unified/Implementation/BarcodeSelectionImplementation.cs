using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Common.Geometry.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Unified.Implementation
{
    /// <summary>
    /// Forwards the Unified selection mode to the native BarcodeSelection it creates.
    /// </summary>
    class BarcodeSelectionImplementation : BarcodeSelectionAbstract
    {
        /// <summary>
        /// Kept so Context returns the caller's instance, null included, instead of a wrapper
        /// rebuilt from native.
        /// </summary>
        private readonly DataCaptureContext context;

        public Barcode.Selection.Capture.BarcodeSelection PlatformImpl { get; private set; }

        /// <summary>
        /// A null context builds the native mode unattached, as BarcodeSelection.Create(settings)
        /// asks.
        /// </summary>
        public BarcodeSelectionImplementation(DataCaptureContext context, BarcodeSelectionSettings settings, BarcodeSelection barcodeSelection)
        {
            this.context = context;
            PlatformImpl = Barcode.Selection.Capture.BarcodeSelection.Create(
                DependencyRegistry<Core.Capture.DataCaptureContext>.Get(context),
                DependencyRegistry<Barcode.Selection.Capture.BarcodeSelectionSettings>.Get(settings));
            // Keyed by the native mode so lookups from it return this caller's wrapper.
            DependencyRegistry<BarcodeSelection>.Add(PlatformImpl, barcodeSelection);
        }

        public override bool Enabled
        {
            get => PlatformImpl.Enabled;
            set => PlatformImpl.Enabled = value;
        }

        public override BarcodeSelectionFeedback Feedback
        {
            // Every read builds a new feedback wrapper around the native feedback.
            get => new BarcodeSelectionFeedback(new BarcodeSelectionFeedbackImplementation(PlatformImpl.Feedback));
            // Only feedback built by this layer works; any other implementation fails the cast
            // with InvalidCastException.
            set => PlatformImpl.Feedback = ((BarcodeSelectionFeedbackImplementation)value.Current).PlatformImpl;
        }

        public override DataCaptureContext Context => context;

        public override PointWithUnit PointOfInterest
        {
            // A null native point gives null; a registered Unified point is returned as the same
            // instance, otherwise a new wrapper.
            get => PlatformImpl.PointOfInterest == null ? null
                : DependencyRegistry<PointWithUnit>.TryGet(PlatformImpl.PointOfInterest, out var point) ? point : new PointWithUnit(PlatformImpl.PointOfInterest);
            // The value needs a native counterpart in the registry, so it must come from this
            // layer.
            set => PlatformImpl.PointOfInterest = DependencyRegistry<Core.Common.Geometry.PointWithUnit>.Get(value);
        }

        /// <summary>
        /// The settings must be an instance made by this layer for the lookup to find its native
        /// settings.
        /// </summary>
        public override Task ApplySettingsAsync(BarcodeSelectionSettings settings) =>
            PlatformImpl.ApplySettingsAsync(DependencyRegistry<Barcode.Selection.Capture.BarcodeSelectionSettings>.Get(settings));

        /// <summary>
        /// Each Unified listener keeps one native listener, so RemoveListener finds the one added.
        /// </summary>
        public override void AddListener(IBarcodeSelectionListener listener)
        {
            // The adapter entry stays after RemoveListener, so re-adding reuses the same adapter.
            if (!DependencyRegistry<BarcodeSelectionListenerAdapter>.TryGet(listener, out var adapter))
            {
                adapter = new BarcodeSelectionListenerAdapter(listener);
                DependencyRegistry<BarcodeSelectionListenerAdapter>.Add(listener, adapter);
            }
            PlatformImpl.AddListener(adapter);
        }

        public override void RemoveListener(IBarcodeSelectionListener listener)
        {
            // A listener that was never added has no adapter, and the call does nothing.
            if (DependencyRegistry<BarcodeSelectionListenerAdapter>.TryGet(listener, out var adapter))
                PlatformImpl.RemoveListener(adapter);
        }

        public override void Reset() => PlatformImpl.Reset();

        public override void UnfreezeCamera() => PlatformImpl.UnfreezeCamera();
    }

    /// <summary>
    /// The Java listener standing for a Unified listener.
    /// </summary>
    sealed class BarcodeSelectionListenerAdapter : Java.Lang.Object, Barcode.Selection.Capture.IBarcodeSelectionListener
    {
        /// <summary>
        /// Holds only the listener; a null listener is rejected.
        /// </summary>
        public BarcodeSelectionListenerAdapter(IBarcodeSelectionListener listener)
        {
            Listener = ArgumentValidation.RequireNotNull(listener, nameof(listener));
        }

        public IBarcodeSelectionListener Listener { get; }
    }
}
