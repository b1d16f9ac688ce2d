/*
 * Wraps a Java object that is known only to implement FocusGesture, so managed code can call it
 * through IFocusGesture. It also supplies static entry points that let Java call into a managed
 * IFocusGesture. For calls from managed code to Java, the constructor checks the handle and keeps
 * a global reference to the object's runtime class. Each public method looks up its JNI method ID
 * on that class on first use, caches it in the instance, and calls through JNIEnv. For calls from
 * Java, each Get...Handler lazily builds a static delegate around an n_ method that resolves the
 * managed peers and forwards the call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.UI.Gesture
{
    [Register("com/evsanix/datacapture/core/ui/gesture/FocusGesture", DoNotGenerateAcw = true)]
    internal class IFocusGestureInvoker : Java.Lang.Object, IFocusGesture
    {
        /// <summary>
        /// Global reference to the actual runtime class of the wrapped object, which may differ
        /// from FocusGesture itself. It is zero until the constructor sets it and again after
        /// Dispose.
        /// </summary>
        private IntPtr class_ref;
        /// <summary>
        /// Each static cb_ field caches one delegate for all instances, which also keeps that
        /// delegate reachable while native code holds a pointer to it. Each id_ field caches a JNI
        /// method ID per instance, and zero means it has not been looked up yet.
        /// </summary>
        private static Delegate cb_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        private IntPtr id_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        private static Delegate cb_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        private IntPtr id_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        private static Delegate cb_toJson;
        private IntPtr id_toJson;
        private static Delegate cb_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
        private IntPtr id_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;

        /// <summary>
        /// Reference to the FocusGesture interface class itself, which Validate uses for the type
        /// check.
        /// </summary>
        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Unlike the other peer types in this document, this reports the per-instance runtime
        /// class held in class_ref.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IFocusGesture GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IFocusGesture>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor takes ownership of the handle. An object that does not
        /// implement FocusGesture is rejected with InvalidCastException, and the message names its
        /// actual Java class.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.evsanix.datacapture.core.ui.gesture.FocusGesture'.");
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The reference is deleted only when set and is then zeroed, so a second Dispose does
            // not delete it twice.
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IFocusGestureInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global one so it
            // outlives this JNI frame, and then the local copy is released.
            IntPtr localRef = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localRef);
            JNIEnv.DeleteLocalRef(localRef);
        }

        private static Delegate GetAddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_Handler()
        {
            if (cb_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ == null)
            {
                cb_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_));
            }
            return cb_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        }

        /// <summary>
        /// Entry point for calls from Java. Both references belong to the calling JNI frame, hence
        /// DoNotTransfer, and the call is forwarded to the managed implementation behind
        /// native__this.
        /// </summary>
        private static void n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            IFocusGesture gesture = Java.Lang.Object.GetObject<IFocusGesture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IFocusGestureListener listener = Java.Lang.Object.GetObject<IFocusGestureListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            gesture.AddListener(listener);
        }

        public unsafe void AddListener(IFocusGestureListener listener)
        {
            // Resolved against class_ref on first use and reused on later calls for this instance.
            if (id_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ == IntPtr.Zero)
            {
                id_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ = JNIEnv.GetMethodID(class_ref, "addListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V");
            }
            JValue* args = stackalloc JValue[1];
            // A null listener reaches Java as null. A non-null listener that is not a
            // Java.Lang.Object throws InvalidCastException at the cast.
            args[0] = new JValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            JNIEnv.CallVoidMethod(Handle, id_addListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_, args);
        }

        private static Delegate GetRemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_Handler()
        {
            if (cb_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ == null)
            {
                cb_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_));
            }
            return cb_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_;
        }

        /// <summary>
        /// Mirrors the add callback: it resolves both peers without taking ownership and forwards
        /// to RemoveListener.
        /// </summary>
        private static void n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            IFocusGesture gesture = Java.Lang.Object.GetObject<IFocusGesture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IFocusGestureListener listener = Java.Lang.Object.GetObject<IFocusGestureListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            gesture.RemoveListener(listener);
        }

        public unsafe void RemoveListener(IFocusGestureListener listener)
        {
            if (id_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ == IntPtr.Zero)
            {
                id_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ = JNIEnv.GetMethodID(class_ref, "removeListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)listener).Handle);
            JNIEnv.CallVoidMethod(Handle, id_removeListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_, args);
        }

        private static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
            {
                cb_toJson = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToJson));
            }
            return cb_toJson;
        }

        /// <summary>
        /// The managed string from ToJson is turned into a new Java string, and that string's local
        /// reference is returned to the Java caller.
        /// </summary>
        private static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<IFocusGesture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToJson());
        }

        public string ToJson()
        {
            if (id_toJson == IntPtr.Zero)
            {
                id_toJson = JNIEnv.GetMethodID(class_ref, "toJson", "()Ljava/lang/String;");
            }
            // TransferLocalRef lets GetString release the local reference to the Java string after
            // copying it into a managed string.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toJson), JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetTriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_Handler()
        {
            if (cb_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ == null)
            {
                cb_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_));
            }
            return cb_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
        }

        /// <summary>
        /// The point is resolved to its PointWithUnit peer, again without taking ownership of the
        /// reference.
        /// </summary>
        private static void n_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_(IntPtr jnienv, IntPtr native__this, IntPtr native_point)
        {
            IFocusGesture gesture = Java.Lang.Object.GetObject<IFocusGesture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PointWithUnit point = Java.Lang.Object.GetObject<PointWithUnit>(native_point, JniHandleOwnership.DoNotTransfer);
            gesture.TriggerFocus(point);
        }

        public unsafe void TriggerFocus(PointWithUnit point)
        {
            if (id_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ == IntPtr.Zero)
            {
                id_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ = JNIEnv.GetMethodID(class_ref, "triggerFocus", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V");
            }
            JValue* args = stackalloc JValue[1];
            // A null point is passed on as a null Java argument.
            args[0] = new JValue(point == null ? IntPtr.Zero : point.Handle);
            JNIEnv.CallVoidMethod(Handle, id_triggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_, args);
        }

        /// <summary>
        /// Peer member table for the FocusGesture interface, and the source of java_class_ref and
        /// JniPeerMembers.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/FocusGesture", typeof(IFocusGestureInvoker));
    }
}
