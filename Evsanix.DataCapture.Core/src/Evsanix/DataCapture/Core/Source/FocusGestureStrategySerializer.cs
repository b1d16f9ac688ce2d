/*
 * Turns a FocusGestureStrategy constant into a JSON string by calling a static Java method over
 * JNI. The shared _members table resolves the INSTANCE field and the toJson method. ToJson needs
 * no instance; it passes the constant's handle and converts the Java string result into a .NET
 * string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Binds to the named Java class. No Java wrapper is produced for this type, so the Java class
    /// must be present at run time.
    /// </summary>
    [Register ("com/evsanix/datacapture/core/source/FocusGestureStrategySerializer", DoNotGenerateAcw=true)]
    public sealed class FocusGestureStrategySerializer : Java.Lang.Object {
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
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists; .NET code cannot create
        /// one.
        /// </summary>
        internal FocusGestureStrategySerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Lookup table for this class. The JNI class name here must match the Register attribute
        /// for any field or method lookup to succeed.
        /// </summary>
        static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FocusGestureStrategySerializer", typeof (FocusGestureStrategySerializer));

        [Register ("INSTANCE")]
        public static global::Evsanix.DataCapture.Core.Source.FocusGestureStrategySerializer Instance {
            get {
                // Wraps the Java static INSTANCE field, read anew on each get; GetObject takes
                // over the local reference.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategySerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/source/FocusGestureStrategySerializer;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FocusGestureStrategySerializer']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.FocusGestureStrategy']]"
        [Register ("toJson", "(Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy focusGestureStrategy)
        {
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Turns a null strategy into a null Java reference instead of throwing before the
                // Java call.
                __args [0] = new JniArgumentValue ((focusGestureStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) focusGestureStrategy).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)Ljava/lang/String;", __args);
                // Converts the returned Java string to a .NET string and releases its local
                // reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            // Keeps the argument's wrapper reachable until the Java method has returned.
            GC.KeepAlive (focusGestureStrategy);
            }
        }

    }
}
