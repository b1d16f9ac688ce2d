using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.UI.Overlay {

	/// <summary>
	/// A Java enum bound as a sealed class with no constants exposed. Values can only come from
	/// references Java returns.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle", DoNotGenerateAcw=true)]
	public sealed class BarcodeCaptureOverlayStyle : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle", typeof (BarcodeCaptureOverlayStyle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeCaptureOverlayStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
