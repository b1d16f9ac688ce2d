using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Buffer {

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/buffer/EncodingRange", DoNotGenerateAcw=true)]
	public sealed class EncodingRange : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/buffer/EncodingRange", typeof (EncodingRange));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// There is no public constructor. An EncodingRange exists only as a peer for a Java object
		/// reached through its handle.
		/// </summary>
		internal EncodingRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
