using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {

    /// <summary>
    /// <para><c>SpringForce</c> is a predefined force that models a spring
    ///  being pulled more and more as it deviates from its originating position.</para>
    /// <para>Resonance tuning is achieved by finding the right combination of stiffness and damping ratio.</para>
    /// </summary>
    /// <java-name>com/evsanix/datacapture/core/ui/animation/SpringForce</java-name>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/SpringForce", DoNotGenerateAcw=true)]
    public sealed class SpringForce : global::Java.Lang.Object {
        /// <java-name>DAMPING_RATIO_HIGH_BOUNCY</java-name>
        [global::Android.Runtime.Register ("DAMPING_RATIO_HIGH_BOUNCY")]
	public const float DampingRatioHighBouncy = (float) 0.2;

        /// <java-name>DAMPING_RATIO_LOW_BOUNCY</java-name>
        [global::Android.Runtime.Register ("DAMPING_RATIO_LOW_BOUNCY")]
	public const float DampingRatioLowBouncy = (float) 0.75;

        /// <java-name>DAMPING_RATIO_MEDIUM_BOUNCY</java-name>
        [global::Android.Runtime.Register ("DAMPING_RATIO_MEDIUM_BOUNCY")]
	public const float DampingRatioMediumBouncy = (float) 0.5;

        /// <java-name>DAMPING_RATIO_NO_BOUNCY</java-name>
        [global::Android.Runtime.Register ("DAMPING_RATIO_NO_BOUNCY")]
	public const float DampingRatioNoBouncy = (float) 1;

        /// <java-name>STIFFNESS_HIGH</java-name>
        [global::Android.Runtime.Register ("STIFFNESS_HIGH")]
	public const float StiffnessHigh = (float) 10000;

        /// <java-name>STIFFNESS_LOW</java-name>
        [global::Android.Runtime.Register ("STIFFNESS_LOW")]
	public const float StiffnessLow = (float) 200;

        /// <java-name>STIFFNESS_MEDIUM</java-name>
        [global::Android.Runtime.Register ("STIFFNESS_MEDIUM")]
	public const float StiffnessMedium = (float) 1500;

        /// <java-name>STIFFNESS_VERY_LOW</java-name>
        [global::Android.Runtime.Register ("STIFFNESS_VERY_LOW")]
	public const float StiffnessVeryLow = (float) 50;

        /// <summary>
        /// Member table for SpringForce; the constants above are compile-time copies and never read
        /// through JNI.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/SpringForce", typeof (SpringForce));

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
        /// Wraps a handle returned by Java, as the fluent setters below do.
        /// </summary>
        internal SpringForce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// <para>Creates a spring with no stiffness, no damping and final position of 0.</para>
        /// </summary>
        /// <java-name>SpringForce</java-name>
        [Register (".ctor", "()V", "")]
        public unsafe SpringForce () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Guards against building a second Java object when this wrapper is created for an
            // existing one.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// <para>Constructs a spring with a final position and default damping ratio and stiffness.</para>
        /// </summary>
        /// <java-name>SpringForce</java-name>
        [Register (".ctor", "(F)V", "")]
        public unsafe SpringForce (float finalPosition) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The final position is the only value given; damping and stiffness take the Java-side
            // defaults.
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (finalPosition);
            var __r = _members.InstanceMethods.StartCreateInstance ("(F)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(F)V", this, __args);
        }

        /// <summary>
        /// Read-only here; changes go through SetDampingRatio so calls can be chained.
        /// </summary>
        public unsafe float DampingRatio {
            /// <summary>
            /// <para>Indicates how bouncy a spring is. The lower the damping ratio, the more bouncy a spring is.</para>
            /// </summary>
            /// <returns>
            ///  <para>damping ratio</para>
            /// </returns>
            /// <java-name>getDampingRatio</java-name>
            [Register ("getDampingRatio", "()F", "")]
            get {
                const string __id = "getDampingRatio.()F";
                
                // Fetched from Java on every access and never cached.
                var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
                return __rm;
            }
        }

        public unsafe float FinalPosition {
            /// <summary>
            /// <para>Returns the destination position of the spring.</para>
            /// </summary>
            /// <returns>
            ///  <para>the final position</para>
            /// </returns>
            /// <java-name>getFinalPosition</java-name>
            [Register ("getFinalPosition", "()F", "")]
            get {
                const string __id = "getFinalPosition.()F";
                
                var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
                return __rm;
            }
        }

        public unsafe float Stiffness {
            /// <summary>
            /// <para>Returns the stiffness value.</para>
            /// </summary>
            /// <returns>
            ///  <para>the stiffness value</para>
            /// </returns>
            /// <java-name>getStiffness</java-name>
            [Register ("getStiffness", "()F", "")]
            get {
                const string __id = "getStiffness.()F";
                
                // Each read is a JNI round trip; read once into a local when a loop needs it
                // repeatedly.
                var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// <para>Returns the acceleration at the given position (<c>lastDisplacement</c>) and velocity of the mass (<c>lastVelocity</c>) of this spring.</para>
        /// </summary>
        /// <java-name>getAcceleration</java-name>
        [Register ("getAcceleration", "(FF)F", "")]
        public unsafe float GetAcceleration (float lastDisplacement, float lastVelocity)
        {
            const string __id = "getAcceleration.(FF)F";
            // Order matters: displacement first, then velocity, matching the (FF) signature.
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (lastDisplacement);
            __args [1] = new JniArgumentValue (lastVelocity);
            var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// <para>Returns true if the spring has reached equilibrium given its last position and velocity.</para>
        /// </summary>
        /// <returns>
        ///  <para>true if the spring has reached equilibrium, false otherwise</para>
        /// </returns>
        /// <java-name>isAtEquilibrium</java-name>
        [Register ("isAtEquilibrium", "(FF)Z", "")]
        public unsafe bool IsAtEquilibrium (float value, float velocity)
        {
            const string __id = "isAtEquilibrium.(FF)Z";
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (value);
            __args [1] = new JniArgumentValue (velocity);
            // Pure query on the given value and velocity; it does not move the spring.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// <para>Sets the damping ratio for the spring.</para>
        /// <para>Damping ratio implies how bouncy the spring is. The lower the ratio, the bouncier the spring.</para>
        /// </summary>
        /// <returns>
        ///  <para>this spring</para>
        /// </returns>
        /// <java-name>setDampingRatio</java-name>
        [Register ("setDampingRatio", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
        public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetDampingRatio (float dampingRatio)
        {
            const string __id = "setDampingRatio.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (dampingRatio);
            // Java returns this same spring, so the wrapper may be another managed object for one
            // Java instance.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            // Ownership of the returned local reference passes to the wrapper.
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// <para>Sets the end position of the spring.</para>
        /// </summary>
        /// <returns>
        ///  <para>this spring</para>
        /// </returns>
        /// <java-name>setFinalPosition</java-name>
        [Register ("setFinalPosition", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
        public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetFinalPosition (float finalPosition)
        {
            const string __id = "setFinalPosition.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (finalPosition);
            // Same chaining pattern; the result wraps the spring Java returns.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// <para>Sets the stiffness value for the spring.</para>
        /// </summary>
        /// <returns>
        ///  <para>this spring</para>
        /// </returns>
        /// <java-name>setStiffness</java-name>
        [Register ("setStiffness", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
        public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetStiffness (float stiffness)
        {
            const string __id = "setStiffness.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (stiffness);
            // Setters return the spring so calls can be chained, e.g.
            // SetStiffness(StiffnessLow).SetDampingRatio(DampingRatioNoBouncy).
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

    }
}
