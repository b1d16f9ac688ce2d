/*
 * Binds the Java FloatPropertyCompat class to a managed abstract class; the Java class is an
 * abstract float accessor that reads and writes a value on a target object. Java calls to getValue
 * and setValue reach managed overrides through the Register attributes. Each attribute names a
 * static handler getter, which lazily builds a delegate over an n_ method. That method resolves
 * the managed peers from the raw handles and calls GetValue or SetValue. Managed code creates the
 * Java instance through the name constructor, or gets a Java-side instance wrapping an Android
 * FloatProperty through CreateFloatPropertyCompat.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {
    /// <summary>
    /// <para>A property-like object that assigns float values from/to a target object. It can be created as a proxy of
    ///  an <see cref="Android.Util.FloatProperty"/>.</para>
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
    public abstract class FloatPropertyCompat : global::Java.Lang.Object {


        // Cached delegate for the getValue callback; it is null until the handler getter first
        // runs and is reused afterwards.
        static System.Delegate cb_getValue_Ljava_lang_Object_;
#pragma warning disable 0169
        static System.Delegate GetGetValue_Ljava_lang_Object_Handler ()
        {
            // Created once and wrapped by JNINativeWrapper so it can be invoked from Java; later
            // calls return the cached instance.
            if (cb_getValue_Ljava_lang_Object_ == null)
                cb_getValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetValue_Ljava_lang_Object_);
            return cb_getValue_Ljava_lang_Object_;
        }

        // Entry point for Java calls to getValue. native__this and native_p0 are references owned
        // by the Java caller, hence DoNotTransfer, and the float result goes straight back to
        // Java.
        static float n_GetValue_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetValue (p0);
            return __ret;
        }
#pragma warning restore 0169

#pragma warning disable 0649
        // The third argument names the handler getter above; the signature means one Object
        // parameter and a float result.
        [global::Android.Runtime.Register ("getValue", "(Ljava/lang/Object;)F", "GetGetValue_Ljava_lang_Object_Handler")]
        public abstract float GetValue (global::Java.Lang.Object p0);
#pragma warning restore 0649

        static System.Delegate cb_setValue_Ljava_lang_Object_F;
#pragma warning disable 0169
        static System.Delegate GetSetValue_Ljava_lang_Object_FHandler ()
        {
            if (cb_setValue_Ljava_lang_Object_F == null)
                cb_setValue_Ljava_lang_Object_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetValue_Ljava_lang_Object_F);
            return cb_setValue_Ljava_lang_Object_F;
        }

        // Follows the same path as n_GetValue_Ljava_lang_Object_, with the float p1 passed by
        // value and no result.
        static void n_SetValue_Ljava_lang_Object_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetValue (p0, p1);
        }
#pragma warning restore 0169

#pragma warning disable 0649
        [global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;F)V", "GetSetValue_Ljava_lang_Object_FHandler")]
        public abstract void SetValue (global::Java.Lang.Object p0, float p1);
#pragma warning restore 0649

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", typeof (FloatPropertyCompat));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Wraps an existing Java object without creating one; the invoker subclass uses this
        // constructor.
        protected FloatPropertyCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe FloatPropertyCompat (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance already exists for this peer, so creating
            // another is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Java string local reference for name; it is deleted in the finally block even if
            // construction throws.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // Passing GetType() rather than a fixed type lets a managed subclass be created as
                // its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                // The peer takes ownership of the new local reference before the Java constructor
                // runs, so callbacks made during construction find this object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [Register ("createFloatPropertyCompat", "(Landroid/util/FloatProperty;)Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;", "")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
        public static unsafe FloatPropertyCompat CreateFloatPropertyCompat (global::Android.Util.FloatProperty? property)
        {
            const string __id = "createFloatPropertyCompat.(Landroid/util/FloatProperty;)Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null property is passed to Java as a null reference.
                __args [0] = new JniArgumentValue (property == null ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so it is not
                // deleted here.
                return global::Java.Lang.Object.GetObject<FloatPropertyCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Keeps property reachable until the Java call has returned, so its handle stays
                // valid during the call.
                global::System.GC.KeepAlive (property);
            }
        }
    }
}
