using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Tracking.Data {

	/// <summary>
	/// Binds an existing Java class. Its only constructor is internal and wraps a reference that
	/// already exists in Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/data/TrackedBarcode", DoNotGenerateAcw=true)]
	public sealed class TrackedBarcode : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/data/TrackedBarcode", typeof (TrackedBarcode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal TrackedBarcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
