using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode.Capture.Unified.Shared;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified.Implementation;
using Evsanix.DataCapture.Barcode.Data.Unified.Shared;
using Evsanix.DataCapture.Barcode.Unified.Implementation;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Data.Unified;

namespace Evsanix.DataCapture.Barcode.Capture.Unified.Implementation
{
    /// <summary>
    /// Forwards the Unified capture mode to the native BarcodeCapture it creates and owns.
    /// </summary>
    class BarcodeCaptureImplementation : BarcodeCaptureAbstract
    {
        public Capture.BarcodeCapture PlatformImpl { get; private set; }

        /// <summary>
        /// Context and settings must come from this layer so their native counterparts are known.
        /// </summary>
        public BarcodeCaptureImplementation(DataCaptureContext context, BarcodeCaptureSettings settings, BarcodeCapture barcodeCapture)
        {
            // Both lookups need instances made by this layer; the native mode is created before
            // the pair is registered.
            PlatformImpl = Capture.BarcodeCapture.Create(
                DependencyRegistry<Core.Capture.DataCaptureContext>.Get(context),
                DependencyRegistry<Capture.BarcodeCaptureSettings>.Get(settings));
            // Keyed by the native mode, so the adapter's callbacks map it back to the caller's
            // BarcodeCapture rather than a new wrapper.
            DependencyRegistry<BarcodeCapture>.Add(PlatformImpl, barcodeCapture);
        }

        public override bool Enabled
        {
            get => PlatformImpl.Enabled;
            set => PlatformImpl.Enabled = value;
        }

        /// <summary>
        /// Each Unified listener keeps one native listener, so RemoveListener finds the one that was
        /// added; removing a listener that was never added does nothing.
        /// </summary>
        public override void AddListener(IBarcodeCaptureListener listener)
        {
            // The adapter entry is never removed, so a listener added again after RemoveListener
            // gets its earlier adapter back.
            if (!DependencyRegistry<BarcodeCaptureListenerAdapter>.TryGet(listener, out var adapter))
            {
                adapter = new BarcodeCaptureListenerAdapter(listener);
                DependencyRegistry<BarcodeCaptureListenerAdapter>.Add(listener, adapter);
            }
            PlatformImpl.AddListener(adapter);
        }

        public override void RemoveListener(IBarcodeCaptureListener listener)
        {
            // Leaves the registry entry in place; only the native subscription is dropped.
            if (DependencyRegistry<BarcodeCaptureListenerAdapter>.TryGet(listener, out var adapter))
                PlatformImpl.RemoveListener(adapter);
        }
    }

    /// <summary>
    /// The Java listener that hands native callbacks to a Unified listener, in Unified types.
    /// </summary>
    sealed class BarcodeCaptureListenerAdapter : Java.Lang.Object, Capture.IBarcodeCaptureListener
    {
        private readonly IBarcodeCaptureListener listener;

        public BarcodeCaptureListenerAdapter(IBarcodeCaptureListener listener)
        {
            // A null listener is rejected when its adapter is first built, before anything reaches
            // the native mode.
            this.listener = ArgumentValidation.RequireNotNull(listener, nameof(listener));
        }

        /// <summary>
        /// Returns the wrapper registered in the BarcodeCaptureImplementation constructor.
        /// </summary>
        public void OnObservationStarted(Capture.BarcodeCapture barcodeCapture) =>
            listener.OnObservationStarted(DependencyRegistry<BarcodeCapture>.Get(barcodeCapture));

        public void OnObservationStopped(Capture.BarcodeCapture barcodeCapture) =>
            listener.OnObservationStopped(DependencyRegistry<BarcodeCapture>.Get(barcodeCapture));

        /// <summary>
        /// Session and frame wrappers are made afresh for each callback and kept by nothing here.
        /// </summary>
        public void OnBarcodeScanned(Capture.BarcodeCapture barcodeCapture, Capture.BarcodeCaptureSession session, Core.Data.IFrameData frameData) =>
            listener.OnBarcodeScanned(DependencyRegistry<BarcodeCapture>.Get(barcodeCapture),
                new BarcodeCaptureSession(new BarcodeCaptureSessionImplementation(session)), new FrameData(frameData));

        public void OnSessionUpdated(Capture.BarcodeCapture barcodeCapture, Capture.BarcodeCaptureSession session, Core.Data.IFrameData frameData) =>
            listener.OnSessionUpdated(DependencyRegistry<BarcodeCapture>.Get(barcodeCapture),
                new BarcodeCaptureSession(new BarcodeCaptureSessionImplementation(session)), new FrameData(frameData));
    }

    class BarcodeCaptureSettingsImplementation : BarcodeCaptureSettingsAbstract
    {
        public Capture.BarcodeCaptureSettings PlatformImpl { get; private set; }

        public BarcodeCaptureSettingsImplementation(BarcodeCaptureSettings settings)
        {
            PlatformImpl = Capture.BarcodeCaptureSettings.Create();
            // Keyed by the Unified settings, which is what BarcodeCaptureImplementation looks up.
            DependencyRegistry<Capture.BarcodeCaptureSettings>.Add(settings, PlatformImpl);
        }

        /// <summary>
        /// ToList maps every symbology before the native call, so one unmappable value throws
        /// ArgumentOutOfRangeException and nothing is enabled.
        /// </summary>
        public override void EnableSymbologies(ICollection<Symbology> symbologies) =>
            PlatformImpl.EnableSymbologies(symbologies.Select(s => s.ToNative()).ToList());
    }

    class BarcodeCaptureSessionImplementation : BarcodeCaptureSessionAbstract
    {
        public Capture.BarcodeCaptureSession PlatformImpl { get; private set; }

        public BarcodeCaptureSessionImplementation(Capture.BarcodeCaptureSession session)
        {
            PlatformImpl = ArgumentValidation.RequireNotNull(session, nameof(session));
        }

        /// <summary>
        /// Maps the native list on every read; a native symbology other than Qr or DataMatrix
        /// throws here.
        /// </summary>
        public override IList<Barcode.Data.Unified.Barcode> NewlyRecognizedBarcodes =>
            PlatformImpl.NewlyRecognizedBarcodes.Select(b => new Barcode.Data.Unified.Barcode(new BarcodeImplementation(b))).ToList();
    }
}
