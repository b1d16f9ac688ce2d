using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Data {

	[Register ("com/evsanix/datacapture/core/data/FrameData", "", "Evsanix.DataCapture.Core.Data.IFrameDataInvoker")]
	public partial interface IFrameData : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Range wraps a Java object only. Its one constructor takes an existing handle, so managed
	/// code cannot create one.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/data/Range", DoNotGenerateAcw=true)]
	public sealed class Range : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/data/Range", typeof (Range));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Range (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
