using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.UI {

	/// <summary>
	/// Opaque handle with no bound members. It is only passed back into Java, as in CreateOverlay's
	/// result or UpdateOverlayFromJson.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay", DoNotGenerateAcw=true)]
	public class NativeBarcodeCaptureOverlay : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay", typeof (NativeBarcodeCaptureOverlay));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeCaptureOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
