using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry {

	/// <summary>
	/// This is wrapped from Java only. No callable wrapper is built for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer", DoNotGenerateAcw=true)]
	public class NativeImageBuffer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer", typeof (NativeImageBuffer));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeImageBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The constructor is internal, so only the runtime creates wrappers. The cache string must
	/// match the Register name.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/geometry/NativeSizeWithUnitAndAspect", DoNotGenerateAcw=true)]
	public class NativeSizeWithUnitAndAspect : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/geometry/NativeSizeWithUnitAndAspect", typeof (NativeSizeWithUnitAndAspect));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeSizeWithUnitAndAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
