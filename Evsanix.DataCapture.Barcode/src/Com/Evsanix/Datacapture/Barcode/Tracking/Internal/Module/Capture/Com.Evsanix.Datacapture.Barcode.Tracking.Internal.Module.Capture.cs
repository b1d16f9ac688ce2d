using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture {

	/// <summary>
	/// Opaque handle for the tracking mode. It reaches managed code as the mode argument of the
	/// listener callbacks.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking", DoNotGenerateAcw=true)]
	public class NativeBarcodeTracking : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking", typeof (NativeBarcodeTracking));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeTracking (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// What the native barcode tracking reports to; BarcodeTrackingListenerReversedAdapter is the
	/// Java one that forwards to a platform listener.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingListener", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeTrackingListener : global::Java.Lang.Object {
		/// <summary>
		/// The class name must equal the Register name, or lookups fail at first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingListener", typeof (NativeBarcodeTrackingListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected because the class is abstract.
		/// </summary>
		protected NativeBarcodeTrackingListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Observation callbacks take just the mode. Their descriptors must match the Java methods
		/// exactly, or the callbacks are not found.
		/// </summary>
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", "")]
		public abstract void OnObservationStarted (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode);
		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", "")]
		public abstract void OnObservationStopped (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode);
		/// <summary>
		/// Unlike NativeBarcodeCaptureListener, this declares no onScan. Results come only through
		/// OnSessionUpdated, with a tracking session instead of a capture session.
		/// </summary>
		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
		public abstract void OnSessionUpdated (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode, global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTrackingSession session, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData data);
	}

	/// <summary>
	/// Opaque handle with no bound members; it is the session passed to OnSessionUpdated.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSession", DoNotGenerateAcw=true)]
	public class NativeBarcodeTrackingSession : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSession", typeof (NativeBarcodeTrackingSession));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeTrackingSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Opaque settings handle, separate from NativeBarcodeCaptureSettings; the two cannot be used
	/// in place of each other.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSettings", DoNotGenerateAcw=true)]
	public class NativeBarcodeTrackingSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSettings", typeof (NativeBarcodeTrackingSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeTrackingSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
