using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {

	/// <summary>
	/// No callable wrapper is built, and the constructor is internal, so every instance comes from
	/// Java. This type declares no Java members of its own and is only passed around.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeAbstractCamera", DoNotGenerateAcw=true)]
	public class NativeAbstractCamera : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeAbstractCamera", typeof (NativeAbstractCamera));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeAbstractCamera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// These are the constants of a Java enum. With only an internal constructor, values are never
	/// created in managed code; they are wrapped when Java returns them.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeCameraApi", DoNotGenerateAcw=true)]
	public sealed class NativeCameraApi : global::Java.Lang.Enum {
		/// <summary>
		/// The lookup string must match the Register name exactly, since enum values are resolved
		/// through this cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraApi", typeof (NativeCameraApi));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeCameraApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The camera as the native core drives it; the Java camera delegate implements it, and
	/// NativeCameraDelegateInvoker wraps one that reaches managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate", DoNotGenerateAcw=true)]
	public abstract class NativeCameraDelegate : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate", typeof (NativeCameraDelegate));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Subclasses wrap a Java delegate. The connectors below are empty, so a managed override
		/// is not reached from Java.
		/// </summary>
		protected NativeCameraDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getter returns one of the Java enum constants, so it can never be a value built in
		/// managed code.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi CameraApi { [Register ("getCameraApi", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;", "")] get; }
		public abstract global::Evsanix.DataCapture.Core.Source.CameraPosition CameraPosition { [Register ("getCameraPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "")] get; }
		public abstract int CameraToNativeDeviceOrientation { [Register ("getCameraToNativeDeviceOrientation", "()I", "")] get; }
		/// <summary>
		/// On the Java side the getter returns ArrayList, and the binding exposes it as an IList of
		/// Size2. The Java return type must stay ArrayList, or the signature lookup fails.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Geometry.Size2> FrameResolutions { [Register ("getFrameResolutions", "()Ljava/util/ArrayList;", "")] get; }
		public abstract bool HasManualLensPositionControl { [Register ("hasManualLensPositionControl", "()Z", "")] get; }
		public abstract bool HasNoFocusSystem { [Register ("hasNoFocusSystem", "()Z", "")] get; }
		public abstract bool IsTorchAvailable { [Register ("isTorchAvailable", "()Z", "")] get; }
		/// <summary>
		/// This is exposed as a raw Java EnumSet, not as a managed collection. The type of its
		/// elements is not checked on the managed side.
		/// </summary>
		public abstract global::Java.Util.EnumSet SupportedFocusModesBits { [Register ("getSupportedFocusModesBits", "()Ljava/util/EnumSet;", "")] get; }
		/// <summary>
		/// The method returns void, so the outcome arrives through the promise passed in p1.
		/// Neither parameter is marked nullable.
		/// </summary>
		[Register ("bootUpWithSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "")]
		public abstract void BootUpWithSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p1);
		/// <summary>
		/// GoToSleep answers at once with a boolean, whereas WakeUp settles a promise instead.
		/// </summary>
		[Register ("goToSleep", "()Z", "")]
		public abstract bool GoToSleep ();
		[Register ("setFixedLensPosition", "(F)Z", "")]
		public abstract bool SetFixedLensPosition (float p0);
		[Register ("shouldMirrorAroundYAxis", "()Z", "")]
		public abstract bool ShouldMirrorAroundYAxis ();
		/// <summary>
		/// Both the argument and the result are Java booleans, as the (Z)Z signature requires.
		/// </summary>
		[Register ("shouldUseContinuous", "(Z)Z", "")]
		public abstract bool ShouldUseContinuous (bool p0);
		[Register ("shutDown", "()V", "")]
		public abstract void ShutDown ();
		[Register ("startContinuousFocusInArea", "(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z", "")]
		public abstract bool StartContinuousFocusInArea (global::Evsanix.DataCapture.Core.Common.Geometry.Rect p0);
		[Register ("startSingleShotFocusInArea", "(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z", "")]
		public abstract bool StartSingleShotFocusInArea (global::Evsanix.DataCapture.Core.Common.Geometry.Rect p0);
		/// <summary>
		/// This has the same shape as BootUpWithSettings, with completion reported only through the
		/// promise in p1.
		/// </summary>
		[Register ("startWithSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "")]
		public abstract void StartWithSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p1);
		/// <summary>
		/// Unlike the start and boot calls, there is no promise and no return value, so nothing
		/// reports completion to the caller. A frame source state travels alongside the settings.
		/// </summary>
		[Register ("updateSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/source/FrameSourceState;)V", "")]
		public abstract void UpdateSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Evsanix.DataCapture.Core.Source.FrameSourceState p1);
		/// <summary>
		/// The promise is the only channel for the result, because the method returns void.
		/// </summary>
		[Register ("wakeUp", "(Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "")]
		public abstract void WakeUp (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p0);
	}

	/// <summary>
	/// Like NativeCameraApi, the constants of this enum come only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy", DoNotGenerateAcw=true)]
	public sealed class NativeFocusStrategy : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy", typeof (NativeFocusStrategy));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeFocusStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The constructor is internal, so code outside this assembly cannot create or subclass a frame
	/// source.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFrameSource", DoNotGenerateAcw=true)]
	public class NativeFrameSource : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFrameSource", typeof (NativeFrameSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeFrameSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Other assemblies cannot construct this listener. Any listener handed to
	/// NativeAndroidCamera.AddListenerAsync is therefore a wrapped Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener", DoNotGenerateAcw=true)]
	public class NativeFrameSourceListener : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener", typeof (NativeFrameSourceListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeFrameSourceListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// This is a Java enum wrapper. Values are wrapped when Java returns them and never built in
	/// managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode", DoNotGenerateAcw=true)]
	public sealed class NativeMacroAfMode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode", typeof (NativeMacroAfMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeMacroAfMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// As with the other enums here, the internal constructor keeps construction on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction", DoNotGenerateAcw=true)]
	public sealed class NativeNoiseReduction : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction", typeof (NativeNoiseReduction));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeNoiseReduction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The Register name and the cache string must stay identical, or enum lookups fail at run
	/// time.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy", DoNotGenerateAcw=true)]
	public sealed class NativeRegionStrategy : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy", typeof (NativeRegionStrategy));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeRegionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// This enum is wrapped only from Java values, through the internal constructor.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve", DoNotGenerateAcw=true)]
	public sealed class NativeTonemapCurve : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve", typeof (NativeTonemapCurve));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeTonemapCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
