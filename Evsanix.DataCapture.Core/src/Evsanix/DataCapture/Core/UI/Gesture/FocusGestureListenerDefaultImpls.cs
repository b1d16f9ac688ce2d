/*
 * Exposes the Java static method onFocusGesture of the FocusGestureListener$DefaultImpls class as
 * a managed static method, so a focus-gesture listener, a gesture and a point can be passed to it
 * through JNI. The shared _members table resolves the Java class for this type, and both the
 * class-reference properties and the static call go through it. The only constructor wraps an
 * existing Java reference, so instances are never created from managed code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.UI.Gesture
{
    [Register("com/evsanix/datacapture/core/ui/gesture/FocusGestureListener$DefaultImpls", DoNotGenerateAcw = true)]
    public sealed class FocusGestureListenerDefaultImpls : Java.Lang.Object
    {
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

        internal FocusGestureListenerDefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("onFocusGesture", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;Lcom/evsanix/datacapture/core/ui/gesture/FocusGesture;Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "")]
        public static unsafe void OnFocusGesture(IFocusGestureListener _this, IFocusGesture focusGesture, PointWithUnit point)
        {
            try
            {
                // Three slots match the three object parameters of the JNI signature, in order. A
                // null argument becomes a null Java reference. A non-null listener or gesture that
                // is not a Java.Lang.Object throws InvalidCastException at the cast.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(_this == null ? IntPtr.Zero : ((Java.Lang.Object)_this).Handle);
                args[1] = new JniArgumentValue(focusGesture == null ? IntPtr.Zero : ((Java.Lang.Object)focusGesture).Handle);
                args[2] = new JniArgumentValue(point == null ? IntPtr.Zero : point.Handle);
                _members.StaticMethods.InvokeVoidMethod("onFocusGesture.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;Lcom/evsanix/datacapture/core/ui/gesture/FocusGesture;Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the Java call has returned, so their
                // handles are not released while Java may still be using them.
                GC.KeepAlive(_this);
                GC.KeepAlive(focusGesture);
                GC.KeepAlive(point);
            }
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/FocusGestureListener$DefaultImpls", typeof(FocusGestureListenerDefaultImpls));
    }
}
