using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Feedback {

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/feedback/Feedback", DoNotGenerateAcw=true)]
	public class Feedback : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/feedback/Feedback", typeof (Feedback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The class is not sealed, but its only constructor is internal, so types outside this
		/// assembly cannot derive from it.
		/// </summary>
		internal Feedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
