using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {

    /// <summary>
    /// <para> This class provides the ability to create a spring animation for a property of any
    ///  animatable object. A <c>SpringAnimation</c> is created with a target object that will be animated, and only the
    ///  end position of the spring is to be specified by the user.</para>
    ///  <para>The strength and stiffness of the spring, as well as the ending value, can be set on the
    ///  animation, or the spring that the animation is configured to use. <c>SpringAnimation</c> is a type of
    ///  <see cref="Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation"/>.</para>
    /// </summary>
    /// <java-name>com/evsanix/datacapture/core/ui/animation/SpringAnimation</java-name>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/SpringAnimation", DoNotGenerateAcw=true)]
    public sealed class SpringAnimation : global::Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation {

        /// <summary>
        /// Keyed to this sealed type; every instance call below dispatches through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/SpringAnimation", typeof (SpringAnimation));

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
        /// Adopts an existing Java handle, as when GetObject wraps a returned SpringAnimation.
        /// </summary>
        internal SpringAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// <para>Constructs a spring animation which will animate the value of the provided holder.</para>
        /// </summary>
        /// <java-name>SpringAnimation</java-name>
        [Register (".ctor", "(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", "")]
        public unsafe SpringAnimation (global::Evsanix.DataCapture.Core.UI.Animation.FloatValueHolder floatValueHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java-side instance already backs this object, to avoid
            // constructing twice.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __args = stackalloc JniArgumentValue [1];
                // The holder's own handle is borrowed directly, so it needs no DeleteLocalRef,
                // only KeepAlive.
                __args [0] = new JniArgumentValue (floatValueHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) floatValueHolder).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", this, __args);
            } finally {
                // Prevents the holder from being collected while Java still reads its handle
                // during construction.
                global::System.GC.KeepAlive (floatValueHolder);
            }
        }

        /// <summary>
        /// <para>Constructs a spring animation which will animate on the custom property of the target
        ///  object.</para>
        /// </summary>
        /// <java-name>SpringAnimation</java-name>
        [Register (".ctor", "(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", "")]
        public unsafe SpringAnimation (global::Java.Lang.Object @object, global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat property) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The target object goes through a local reference that must be deleted in finally,
            // unlike the property, which borrows its handle directly.
            IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_object);
                // A null property is forwarded to Java as null.
                __args [1] = new JniArgumentValue (property == null ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_object);
                global::System.GC.KeepAlive (@object);
                // Both arguments are kept alive until Java construction has finished with their
                // handles.
                global::System.GC.KeepAlive (property);
            }
        }

        /// <summary>
        /// <para>Constructs a spring animation which will animate on the custom property of the target
        ///  object.</para>
        /// </summary>
        /// <java-name>SpringAnimation</java-name>
        [Register (".ctor", "(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", "")]
        public unsafe SpringAnimation (global::Java.Lang.Object @object, global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat property, float finalPosition) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_object);
                __args [1] = new JniArgumentValue (property == null ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
                // The third slot carries finalPosition by value, matching the trailing F in the
                // signature.
                __args [2] = new JniArgumentValue (finalPosition);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_object);
                global::System.GC.KeepAlive (@object);
                global::System.GC.KeepAlive (property);
            }
        }

        /// <summary>
        /// Each read makes a new JNI call and goes through GetObject with ownership transfer of the
        /// returned local reference.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce Spring {
            /// <summary>
            /// <para>Returns <c><c>SpringForce</c></c>, which is the force that drives the animation. It includes the setting for stiffness/tension and damping/friction.</para>
            /// </summary>
            /// <java-name>getSpring</java-name>
            [Register ("getSpring", "()Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
            get {
                const string __id = "getSpring.()Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
                
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // The null-forgiving operator does not guarantee a non-null result if Java returns
                // null.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// <para>This method animates the spring to a new final position.</para>
        /// </summary>
        /// <java-name>animateToFinalPosition</java-name>
        [Register ("animateToFinalPosition", "(F)V", "")]
        public unsafe void AnimateToFinalPosition (float finalPosition)
        {
            const string __id = "animateToFinalPosition.(F)V";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (finalPosition);
            // Only the new end value is sent; spring parameters already set are left unchanged.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// <para>Returns whether the animation can be skipped to its end.</para>
        /// </summary>
        /// <java-name>canSkipToEnd</java-name>
        [Register ("canSkipToEnd", "()Z", "")]
        public unsafe bool CanSkipToEnd ()
        {
            const string __id = "canSkipToEnd.()Z";
            
            // The answer comes from Java state at call time and may differ after the spring is
            // changed.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            return __rm;
        }

        /// <summary>
        /// <para>Sets the <c><c>SpringForce</c></c> to be used for the animation.</para>
        /// </summary>
        /// <returns>
        ///  <para>The <c>SpringAnimation</c> whose <c><c>SpringForce</c></c> was set</para>
        /// </returns>
        /// <java-name>setSpring</java-name>
        [Register ("setSpring", "(Lcom/evsanix/datacapture/core/ui/animation/SpringForce;)Lcom/evsanix/datacapture/core/ui/animation/SpringAnimation;", "")]
        public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringAnimation SetSpring (global::Evsanix.DataCapture.Core.UI.Animation.SpringForce force)
        {
            const string __id = "setSpring.(Lcom/evsanix/datacapture/core/ui/animation/SpringForce;)Lcom/evsanix/datacapture/core/ui/animation/SpringAnimation;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null force is passed through to Java as null.
                __args [0] = new JniArgumentValue (force == null ? IntPtr.Zero : ((global::Java.Lang.Object) force).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringAnimation> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Keeps the force wrapper reachable until Java has taken its own reference.
                global::System.GC.KeepAlive (force);
            }
        }

        /// <summary>
        /// <para>Skip the animation to the end if it is running.</para>
        /// </summary>
        /// <java-name>skipToEnd</java-name>
        [Register ("skipToEnd", "()V", "")]
        public unsafe void SkipToEnd ()
        {
            const string __id = "skipToEnd.()V";
            
            // No managed state changes here; any check that the animation is running happens on
            // the Java side.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

    }
}
