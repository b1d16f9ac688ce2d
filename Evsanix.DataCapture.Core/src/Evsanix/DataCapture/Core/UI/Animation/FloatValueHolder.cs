/*
 * Wraps the Java FloatValueHolder, a holder of a single float that a spring animation can drive
 * directly. The managed object keeps no copy of the value. Each read or write of Value calls the
 * Java getter or setter over JNI, so changes made on the Java side are seen on the next read. The
 * two public constructors create the Java instance, with or without an initial value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {
    /// <summary>
    /// <para>A minimal data holder whose only purpose is holding a float value. This class can be used in
    ///  conjunction with <see cref="Evsanix.DataCapture.Core.UI.Animation.SpringAnimation"/> to have the spring animation
    ///  update values that are not accessible through <see cref="Android.Util.FloatProperty"/> or
    ///  <see cref="Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat"/>.</para>
    /// </summary>
    /// <java-name>com/evsanix/datacapture/core/ui/animation/FloatValueHolder</java-name>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatValueHolder", DoNotGenerateAcw=true)]
    public sealed class FloatValueHolder : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatValueHolder", typeof (FloatValueHolder));

        /// <summary>
        /// JNI class handle for the Java class, taken from the shared member table.
        /// </summary>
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

        /// <summary>
        /// Wraps an existing Java object from a raw handle without constructing a new one.
        /// </summary>
        internal FloatValueHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe FloatValueHolder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the peer is already bound to a Java instance, so
            // constructing another would leave two.
            if (Handle != IntPtr.Zero)
                return;

            // Null arguments match the empty ()V signature; the class is sealed, so GetType() is
            // always this type.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The peer adopts the local reference before FinishCreateInstance runs the Java
            // constructor.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [Register (".ctor", "(F)V", "")]
        public unsafe FloatValueHolder (float value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // One float slot for the (F)V constructor, holding the initial value.
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (value);
            var __r = _members.InstanceMethods.StartCreateInstance ("(F)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(F)V", this, __args);
        }

        public unsafe float Value {
            [Register ("getValue", "()F", "")]
            get {
                const string __id = "getValue.()F";
                
                // Passes no arguments; the float returned by the Java getValue is passed back
                // unchanged.
                var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
                return __rm;
            }

            [Register ("setValue", "(F)V", "")]
            set {
                const string __id = "setValue.(F)V";
                var __args = stackalloc JniArgumentValue [1];
                // value is the setter's implicit parameter, sent as the single float argument of
                // setValue.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

    }
}
