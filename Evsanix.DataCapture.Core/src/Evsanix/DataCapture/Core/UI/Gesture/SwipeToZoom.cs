/*
 * Presents a Java SwipeToZoom object to managed code as an IZoomGesture. Create or the
 * parameterless constructor makes a new Java instance, while the internal constructor wraps one
 * that already exists. Every member forwards to the Java object through the static _members table,
 * by JNI name and signature. Object arguments are passed as handles, and returned references
 * become managed peers or strings. _impl and _zoomGestureImpl return the NativeSwipeToZoom and
 * NativeZoomGesture objects to code inside the assembly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Core.Internal.Module.UI;

namespace Evsanix.DataCapture.Core.UI.Gesture
{
    [Register("com/evsanix/datacapture/core/ui/gesture/SwipeToZoom", DoNotGenerateAcw = true)]
    public sealed class SwipeToZoom : Java.Lang.Object, IZoomGesture
    {
        /// <summary>
        /// Equivalent to the parameterless constructor; each call creates a separate Java object.
        /// </summary>
        public static SwipeToZoom Create()
        {
            return new SwipeToZoom();
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. The transfer argument decides whether this wrapper
        /// takes over releasing it.
        /// </summary>
        internal SwipeToZoom(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        internal unsafe SwipeToZoom() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached when this body runs, the Java object exists, so a
            // second one is not created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            // The order matters. The Java object is allocated first, and SetHandle with
            // TransferLocalRef makes this wrapper own the reference. Only then does
            // FinishCreateInstance run the Java constructor on the object now bound to this.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("_impl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", "")]
        internal unsafe NativeSwipeToZoom _impl()
        {
            // GetObject takes over the returned local reference and yields the matching managed
            // peer.
            return Java.Lang.Object.GetObject<NativeSwipeToZoom>(_members.InstanceMethods.InvokeAbstractObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("_zoomGestureImpl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture;", "")]
        internal unsafe NativeZoomGesture _zoomGestureImpl()
        {
            return Java.Lang.Object.GetObject<NativeZoomGesture>(_members.InstanceMethods.InvokeAbstractObjectMethod("_zoomGestureImpl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("addListener", "(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V", "")]
        public unsafe void AddListener(IZoomGestureListener listener)
        {
            try
            {
                // A null listener reaches Java as null. A non-null listener that is not a
                // Java.Lang.Object throws InvalidCastException at the cast.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("addListener.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V", this, args);
            }
            finally
            {
                // Keeps the listener reachable until the Java call returns, so its handle stays
                // valid throughout the call.
                GC.KeepAlive(listener);
            }
        }

        [Register("removeListener", "(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V", "")]
        public unsafe void RemoveListener(IZoomGestureListener listener)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("removeListener.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        [Register("toJson", "()Ljava/lang/String;", "")]
        public unsafe string ToJson()
        {
            // The Java string's local reference is released once it is copied into the returned
            // managed string.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("triggerZoomIn", "()V", "")]
        public unsafe void TriggerZoomIn()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("triggerZoomIn.()V", this, null);
        }

        [Register("triggerZoomOut", "()V", "")]
        public unsafe void TriggerZoomOut()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("triggerZoomOut.()V", this, null);
        }

        /// <summary>
        /// Wraps this instance in a new IZoomGestureListenerImplementor on each call.
        /// </summary>
        private IZoomGestureListenerImplementor __CreateIZoomGestureListenerImplementor()
        {
            return new IZoomGestureListenerImplementor(this);
        }

        /// <summary>
        /// Binds this type to the Java class com/evsanix/datacapture/core/ui/gesture/SwipeToZoom.
        /// All class references and method calls above resolve through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/SwipeToZoom", typeof(SwipeToZoom));
    }
}
