using System;
using Android.Runtime;
using Java.Interop;

using Com.Evsanix.Datacapture.Core.Internal.Sdk.Data;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture {

	/// <summary>
	/// Binds an existing Java class rather than declaring a new one, so the Register name must
	/// match that Java class exactly.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureLicenseInfo", DoNotGenerateAcw=true)]
	public class NativeBarcodeCaptureLicenseInfo : global::Java.Lang.Object {
		/// <summary>
		/// There is one JniPeerMembers per binding type. Its class name must equal the Register
		/// name, or member and class lookups fail at first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureLicenseInfo", typeof (NativeBarcodeCaptureLicenseInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Both threshold values must come from this type's own _members so that the runtime
		/// resolves members against this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps a Java reference the runtime already holds; transfer says whether this wrapper
		/// takes over that reference. It is internal, so only code in this assembly wraps these.
		/// </summary>
		internal NativeBarcodeCaptureLicenseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// What the native barcode capture reports to; BarcodeCaptureListenerReversedAdapter is the
	/// Java one that forwards to a platform listener.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureListener", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureListener : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureListener", typeof (NativeBarcodeCaptureListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected because the class is abstract; only subclasses wrap a Java listener.
		/// </summary>
		protected NativeBarcodeCaptureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each Register descriptor has to match the Java method signature exactly, or the callback
		/// is not found.
		/// </summary>
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V", "")]
		public abstract void OnObservationStarted (NativeBarcodeCapture mode);

		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V", "")]
		public abstract void OnObservationStopped (NativeBarcodeCapture mode);

		/// <summary>
		/// onScan and onSessionUpdated take the same three arguments. Only the registered name
		/// tells them apart, so the two must not be swapped.
		/// </summary>
		[Register ("onScan", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
		public abstract void OnScan (NativeBarcodeCapture mode, NativeBarcodeCaptureSession session, NativeFrameData data);

		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
		public abstract void OnSessionUpdated (NativeBarcodeCapture mode, NativeBarcodeCaptureSession session, NativeFrameData data);
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession", DoNotGenerateAcw=true)]
	public class NativeBarcodeCaptureSession : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession", typeof (NativeBarcodeCaptureSession));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeCaptureSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings", DoNotGenerateAcw=true)]
	public class NativeBarcodeCaptureSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings", typeof (NativeBarcodeCaptureSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeCaptureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeSymbologySettings", DoNotGenerateAcw=true)]
	public class NativeSymbologySettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeSymbologySettings", typeof (NativeSymbologySettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeSymbologySettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
