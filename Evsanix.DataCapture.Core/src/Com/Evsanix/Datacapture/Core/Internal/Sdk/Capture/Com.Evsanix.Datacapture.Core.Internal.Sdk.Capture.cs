using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture {

	/// <summary>
	/// Managed code cannot create a context. Any context passed to AddToContext or
	/// RemoveFromContext wraps a Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext", DoNotGenerateAcw=true)]
	public class NativeDataCaptureContext : global::Java.Lang.Object {
		/// <summary>
		/// This string must match the Register name, or the members cache fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext", typeof (NativeDataCaptureContext));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeDataCaptureContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The constructor is internal, so modes reach managed code only as wrapped Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureMode", DoNotGenerateAcw=true)]
	public class NativeDataCaptureMode : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureMode", typeof (NativeDataCaptureMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeDataCaptureMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// No callable wrapper is built for this type, and instances come only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/capture/NativeFeedback", DoNotGenerateAcw=true)]
	public class NativeFeedback : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/capture/NativeFeedback", typeof (NativeFeedback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
