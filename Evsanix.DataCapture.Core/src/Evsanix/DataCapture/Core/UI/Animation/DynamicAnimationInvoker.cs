/*
 * Supplies a concrete managed type for the abstract Java DynamicAnimation class, so that a Java
 * object of that class can be wrapped from a raw JNI handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {
    /// <summary>
    /// DoNotGenerateAcw maps this type onto the existing Java class instead of producing a Java
    /// wrapper class for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", DoNotGenerateAcw=true)]
    internal class DynamicAnimationInvoker : DynamicAnimation {

        public DynamicAnimationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Keyed by the Java class name but tied to the invoker type, so ManagedPeerType below
        /// resolves to this class rather than its base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", typeof (DynamicAnimationInvoker));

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
    }
}
