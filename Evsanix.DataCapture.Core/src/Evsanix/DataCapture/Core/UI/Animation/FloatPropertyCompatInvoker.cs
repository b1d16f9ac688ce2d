/*
 * Provides a concrete managed type for Java FloatPropertyCompat objects. It implements GetValue
 * and SetValue by calling the Java methods of the wrapped object over JNI, so a Java-side property
 * can be used through the abstract managed class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", DoNotGenerateAcw=true)]
    internal class FloatPropertyCompatInvoker : FloatPropertyCompat {
        public FloatPropertyCompatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Tied to the invoker type so that ManagedPeerType reports this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", typeof (FloatPropertyCompatInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [global::Android.Runtime.Register ("getValue", "(Ljava/lang/Object;)F", "GetGetValue_Ljava_lang_Object_Handler")]
        public override unsafe float GetValue (global::Java.Lang.Object p0)
        {
            const string __id = "getValue.(Ljava/lang/Object;)F";
            // Creates a new local reference for p0, released in the finally block; a null p0 gives
            // a null handle.
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Virtual dispatch on the Java object; Single refers to the float return type.
                var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                // Keeps p0 reachable until the call completes, so the object behind native_p0 is
                // not collected mid-call.
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;F)V", "GetSetValue_Ljava_lang_Object_FHandler")]
        public override unsafe void SetValue (global::Java.Lang.Object p0, float p1)
        {
            const string __id = "setValue.(Ljava/lang/Object;F)V";
            IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
            try {
                // Argument order follows the Java signature: the target object first, then the
                // float value.
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Deleting the local reference after each call keeps repeated calls from filling
                // the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }
    }
}
