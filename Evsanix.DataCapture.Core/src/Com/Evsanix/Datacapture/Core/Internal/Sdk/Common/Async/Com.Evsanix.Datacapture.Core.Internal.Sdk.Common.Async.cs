using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async {

	/// <summary>
	/// Futures are only wrapped from Java. The camera's Async methods return these, and managed
	/// code cannot make its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture", DoNotGenerateAcw=true)]
	public class NativeWrappedFuture : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture", typeof (NativeWrappedFuture));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeWrappedFuture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Promises are wrapped from Java only. The camera delegate receives one as the channel for
	/// each asynchronous result.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise", DoNotGenerateAcw=true)]
	public class NativeWrappedPromise : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise", typeof (NativeWrappedPromise));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeWrappedPromise (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
