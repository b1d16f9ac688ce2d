using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {

	/// <summary>
	/// There is only an internal constructor, so any GestureListener passed to IGestureRecognizer.A
	/// wraps a Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/GestureListener", DoNotGenerateAcw=true)]
	public class GestureListener : global::Java.Lang.Object {
		/// <summary>
		/// The class name in the cache must match the Register name, because method IDs are
		/// resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/GestureListener", typeof (GestureListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The transfer argument decides whether the wrapper takes ownership of the incoming JNI
		/// reference.
		/// </summary>
		internal GestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/core/internal/module/ui/GestureRecognizer", "", "Com.Evsanix.Datacapture.Core.Internal.Module.UI.IGestureRecognizerInvoker")]
	public partial interface IGestureRecognizer : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The Java name and signature must match the Java interface exactly. Java objects that
		/// implement it are wrapped by the invoker named on the interface.
		/// </summary>
		[Register ("a", "(Lcom/evsanix/datacapture/core/internal/module/ui/GestureListener;Ljava/util/EnumSet;)V", "")]
		void A (global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.GestureListener p0, global::Java.Util.EnumSet p1);
	}

	/// <summary>
	/// No callable wrapper is built for this type, and the constructor is internal. Instances come
	/// only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView", DoNotGenerateAcw=true)]
	public class NativeDataCaptureView : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView", typeof (NativeDataCaptureView));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeDataCaptureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// This gesture type is wrapped from Java and never constructed in managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", DoNotGenerateAcw=true)]
	public class NativeFocusGesture : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", typeof (NativeFocusGesture));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeFocusGesture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// As with the other gesture types, only the runtime can create a wrapper here.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom", DoNotGenerateAcw=true)]
	public class NativeSwipeToZoom : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom", typeof (NativeSwipeToZoom));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeSwipeToZoom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The internal constructor keeps construction on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus", DoNotGenerateAcw=true)]
	public class NativeTapToFocus : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus", typeof (NativeTapToFocus));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeTapToFocus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The cache and Register names must stay in step for this class to resolve.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture", DoNotGenerateAcw=true)]
	public class NativeZoomGesture : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture", typeof (NativeZoomGesture));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeZoomGesture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
