using System;
using Android.Runtime;
using Java.Interop;

using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Core.Source {

	/// <summary>
	/// A device camera as a frame source. The Java camera starts, stops and reconfigures
	/// asynchronously; each Task completes when Java runs the callback it was given.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/Camera", DoNotGenerateAcw=true)]
	public sealed class Camera : global::Java.Lang.Object, IFrameSource {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/Camera", typeof (Camera));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Camera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A null position is passed to Java as a null reference. The returned local reference is
		/// handed to the managed peer.
		/// </summary>
		[Register ("getCamera", "(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
		public static unsafe Camera GetCamera (CameraPosition position)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position == null ? IntPtr.Zero : position.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCamera.(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;", __args);
				return global::Java.Lang.Object.GetObject<Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the position peer until Java returns, so its handle stays valid during the
				// call.
				GC.KeepAlive (position);
			}
		}

		/// <summary>
		/// The task completes once Java runs the callback and stays pending if Java never does.
		/// Continuations may run on the Java callback thread.
		/// </summary>
		public Task ApplySettingsAsync (CameraSettings settings)
		{
			var done = new TaskCompletionSource<bool> ();
			ApplySettingsInternal (settings, new Runnable (() => done.SetResult (true)));
			return done.Task;
		}

		[Register ("applySettings", "(Lcom/evsanix/datacapture/core/source/CameraSettings;Ljava/lang/Runnable;)V", "")]
		internal unsafe void ApplySettingsInternal (CameraSettings settings, Java.Lang.IRunnable whenDone)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : settings.Handle);
				// A null settings object or callback is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (whenDone == null ? IntPtr.Zero : whenDone.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("applySettings.(Lcom/evsanix/datacapture/core/source/CameraSettings;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				// Both peers are kept alive until the Java call returns, so their handles stay
				// valid while it runs.
				GC.KeepAlive (settings);
				GC.KeepAlive (whenDone);
			}
		}

		/// <summary>
		/// Completes only when Java runs the callback. A second run would make SetResult throw.
		/// </summary>
		public Task SwitchToDesiredStateAsync (FrameSourceState state)
		{
			var done = new TaskCompletionSource<bool> ();
			SwitchToDesiredStateInternal (state, new Runnable (() => done.SetResult (true)));
			return done.Task;
		}

		[Register ("switchToDesiredState", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;Ljava/lang/Runnable;)V", "")]
		internal unsafe void SwitchToDesiredStateInternal (FrameSourceState state, Java.Lang.IRunnable whenDone)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (state == null ? IntPtr.Zero : state.Handle);
				// A null state is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (whenDone == null ? IntPtr.Zero : whenDone.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("switchToDesiredState.(Lcom/evsanix/datacapture/core/source/FrameSourceState;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				GC.KeepAlive (state);
				GC.KeepAlive (whenDone);
			}
		}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/CameraPosition", DoNotGenerateAcw=true)]
	public sealed class CameraPosition : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/CameraPosition", typeof (CameraPosition));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal CameraPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("WORLD_FACING")]
		public static CameraPosition WorldFacing {
			// Reads the Java static field anew on each access. TransferLocalRef hands the local
			// reference to the returned peer.
			get { return global::Java.Lang.Object.GetObject<CameraPosition> (_members.StaticFields.GetObjectValue ("WORLD_FACING.Lcom/evsanix/datacapture/core/source/CameraPosition;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/CameraSettings", DoNotGenerateAcw=true)]
	public sealed class CameraSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/CameraSettings", typeof (CameraSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal CameraSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/core/source/FrameSource", "", "Evsanix.DataCapture.Core.Source.IFrameSourceInvoker")]
	public partial interface IFrameSource : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Bound as a Java enum with no constants exposed here, so values only come from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/TorchState", DoNotGenerateAcw=true)]
	public sealed class TorchState : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/TorchState", typeof (TorchState));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal TorchState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The same as TorchState: values are only obtained from Java, never constructed in managed
	/// code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/VideoResolution", DoNotGenerateAcw=true)]
	public sealed class VideoResolution : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/VideoResolution", typeof (VideoResolution));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal VideoResolution (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
