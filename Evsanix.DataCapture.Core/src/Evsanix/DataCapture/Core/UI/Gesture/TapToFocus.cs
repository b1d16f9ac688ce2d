/*
 * Presents a Java TapToFocus object to managed code as an IFocusGesture. Create or the
 * parameterless constructor makes a new Java instance, while the internal constructor adopts an
 * existing reference. Each member calls the Java object through the static _members table, by JNI
 * name and signature. Listeners are added or removed, triggerFocus is sent a PointWithUnit, and
 * toJson's result comes back as a managed string. _focusGestureImpl and _impl return
 * NativeFocusGesture and NativeTapToFocus peers to code inside the assembly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Core.Internal.Module.UI;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.UI.Gesture
{
    [Register("com/evsanix/datacapture/core/ui/gesture/TapToFocus", DoNotGenerateAcw = true)]
    public sealed class TapToFocus : Java.Lang.Object, IFocusGesture
    {
        /// <summary>
        /// Each call makes a separate Java TapToFocus through the parameterless constructor.
        /// </summary>
        public static TapToFocus Create()
        {
            return new TapToFocus();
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
        /// Adopts an existing Java reference. The transfer argument decides whether this wrapper
        /// becomes responsible for releasing it.
        /// </summary>
        internal TapToFocus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        internal unsafe TapToFocus() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a handle is already present, the Java object exists, so construction stops here
            // instead of allocating a second one.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            // The Java object is allocated first, and its local reference is then handed to
            // SetHandle, so this wrapper owns it. Only after that does FinishCreateInstance run
            // the Java constructor on the object now bound to this.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("_focusGestureImpl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture;", "")]
        internal unsafe NativeFocusGesture _focusGestureImpl()
        {
            // GetObject takes over the returned local reference and returns the managed
            // NativeFocusGesture peer for it.
            return Java.Lang.Object.GetObject<NativeFocusGesture>(_members.InstanceMethods.InvokeAbstractObjectMethod("_focusGestureImpl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("_impl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus;", "")]
        internal unsafe NativeTapToFocus _impl()
        {
            // Same pattern as above, returning the NativeTapToFocus peer.
            return Java.Lang.Object.GetObject<NativeTapToFocus>(_members.InstanceMethods.InvokeAbstractObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("addListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", "")]
        public unsafe void AddListener(IFocusGestureListener listener)
        {
            try
            {
                // One slot holds the listener. Null becomes a Java null, and a listener that is
                // not a Java.Lang.Object throws InvalidCastException at the cast.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("addListener.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", this, args);
            }
            finally
            {
                // Keeps the listener reachable until Java has returned, so its handle cannot be
                // released during the call.
                GC.KeepAlive(listener);
            }
        }

        [Register("removeListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", "")]
        public unsafe void RemoveListener(IFocusGestureListener listener)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
                // Same argument handling as AddListener, with the call routed to removeListener.
                _members.InstanceMethods.InvokeAbstractVoidMethod("removeListener.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        [Register("toJson", "()Ljava/lang/String;", "")]
        public unsafe string ToJson()
        {
            // TransferLocalRef lets GetString free the Java string's local reference once it has
            // been copied.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("triggerFocus", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "")]
        public unsafe void TriggerFocus(PointWithUnit point)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null point is sent as a Java null. A non-null point is passed by its handle,
                // and the KeepAlive below keeps that handle valid until the call returns.
                args[0] = new JniArgumentValue(point == null ? IntPtr.Zero : point.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("triggerFocus.(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(point);
            }
        }

        /// <summary>
        /// Creates a new IFocusGestureListenerImplementor bound to this instance on each call.
        /// </summary>
        private IFocusGestureListenerImplementor __CreateIFocusGestureListenerImplementor()
        {
            return new IFocusGestureListenerImplementor(this);
        }

        /// <summary>
        /// Binds the type to the Java class com/evsanix/datacapture/core/ui/gesture/TapToFocus.
        /// Every call in this class resolves through this table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/TapToFocus", typeof(TapToFocus));
    }
}
