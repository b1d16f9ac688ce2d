using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {

	/// <summary>
	/// A physics-based animation of a float property; DynamicAnimationInvoker wraps Java ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", DoNotGenerateAcw=true)]
	public abstract class DynamicAnimation : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", typeof (DynamicAnimation));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The constructor is protected and the class abstract, so only a subclass can wrap a Java
		/// animation reference.
		/// </summary>
		protected DynamicAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
