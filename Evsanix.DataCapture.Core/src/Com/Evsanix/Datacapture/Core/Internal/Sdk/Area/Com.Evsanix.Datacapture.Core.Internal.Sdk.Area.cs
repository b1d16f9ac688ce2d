using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Area {

	/// <summary>
	/// Instances are only wrapped from Java. The internal constructor prevents creation elsewhere.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection", DoNotGenerateAcw=true)]
	public class NativeRectangularLocationSelection : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection", typeof (NativeRectangularLocationSelection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeRectangularLocationSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
