using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {

	/// <summary>
	/// The Android camera as the native core sees it; NativeAndroidCameraInvoker wraps the Java
	/// camera behind a platform Camera.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeAndroidCamera", DoNotGenerateAcw=true)]
	public abstract class NativeAndroidCamera : global::Java.Lang.Object {
		/// <summary>
		/// The cache string must stay identical to the Register name, or every method lookup on the
		/// camera fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeAndroidCamera", typeof (NativeAndroidCamera));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Subclasses wrap a Java camera. Unlike the frame save session, none of the parameters
		/// below are marked nullable.
		/// </summary>
		protected NativeAndroidCamera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi Api { [Register ("getApi", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;", "")] get; }
		public abstract global::Evsanix.DataCapture.Core.Source.FrameSourceState CurrentState { [Register ("getCurrentState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")] get; }
		public abstract global::Evsanix.DataCapture.Core.Source.FrameSourceState DesiredState { [Register ("getDesiredState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")] get; }
		public abstract bool IsTorchAvailable { [Register ("isTorchAvailable", "()Z", "")] get; }
		public abstract global::Evsanix.DataCapture.Core.Source.CameraPosition Position { [Register ("getPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "")] get; }
		[Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "")]
		public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0);
		/// <summary>
		/// The result arrives through the returned future, not through a promise parameter as on
		/// NativeCameraDelegate.
		/// </summary>
		[Register ("applySettingsAsyncAndroid", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture ApplySettingsAsyncAndroid (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings p0);
		[Register ("applyTorchStateAsync", "(Lcom/evsanix/datacapture/core/source/TorchState;)V", "")]
		public abstract void ApplyTorchStateAsync (global::Evsanix.DataCapture.Core.Source.TorchState p0);
		[Register ("asAbstractCamera", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeAbstractCamera;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeAbstractCamera AsAbstractCamera ();
		[Register ("asFrameSource", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource AsFrameSource ();
		/// <summary>
		/// The connector is empty, so Java does not route frames into a managed override of this
		/// method.
		/// </summary>
		[Register ("onFrameOutputAndroid", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V", "")]
		public abstract void OnFrameOutputAndroid (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData p0);
		[Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "")]
		public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0);
		/// <summary>
		/// Only a NativeCameraDelegate subclass can be passed, because the base class has just a
		/// protected constructor.
		/// </summary>
		[Register ("setDelegate", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate;)V", "")]
		public abstract void SetDelegate (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegate p0);
		/// <summary>
		/// Both switch methods take a target state and return a future. Completion is observed only
		/// through that future.
		/// </summary>
		[Register ("switchToDesiredStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToDesiredStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0);
		[Register ("switchToInterruptingStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToInterruptingStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0);
	}
}
