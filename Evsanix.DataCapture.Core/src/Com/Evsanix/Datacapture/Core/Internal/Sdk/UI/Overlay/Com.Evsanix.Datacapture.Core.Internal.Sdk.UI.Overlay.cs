using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay {

	/// <summary>
	/// Bound only as a peer of an existing Java object. DoNotGenerateAcw means no Java class is
	/// generated for it, so instances arrive through the handle constructor below.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay", DoNotGenerateAcw=true)]
	public class NativeDataCaptureOverlay : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay", typeof (NativeDataCaptureOverlay));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// transfer tells the base constructor whether to release the incoming reference after
		/// taking its own.
		/// </summary>
		internal NativeDataCaptureOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
