/*
 * Binds the abstract Java class com/evsanix/internal/sdk/bar/Callable to a managed abstract class
 * that managed code can subclass. Creating an instance from managed code builds the matching Java
 * object through the static _members table. When Java calls run() on that object, the delegate
 * from GetRunHandler routes the call through n_Run to the subclass's Run override. _members and
 * cb_run are static and shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Internal.Sdk.Bar
{
    [Register("com/evsanix/internal/sdk/bar/Callable", DoNotGenerateAcw = true)]
    public abstract class Callable : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/internal/sdk/bar/Callable", typeof(Callable));

        private static Delegate cb_run;

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected Callable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Callable() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means this peer is already bound to an existing Java object, so no
            // second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than typeof(Callable) lets a managed subclass have its own
            // Java type created.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetRunHandler()
        {
            if (cb_run == null)
                cb_run = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Run));
            return cb_run;
        }

        private static void n_Run(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the JNI reference owned by the caller; the wrapper only finds
            // or makes the managed peer and forwards the call to Run.
            Java.Lang.Object.GetObject<Callable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run();
        }

        /// <summary>
        /// The third Register argument names GetRunHandler as a string, so renaming that method
        /// breaks the native hookup of run().
        /// </summary>
        [Register("run", "()V", "GetRunHandler")]
        public abstract void Run();
    }
}
