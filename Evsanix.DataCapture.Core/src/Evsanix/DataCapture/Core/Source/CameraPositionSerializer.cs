/*
 * Lets .NET code turn a CameraPosition into a JSON string by calling a static Java method through
 * JNI. The _members table resolves each Java field and method by its JNI name and signature.
 * ToJson sends the argument's Java handle and turns the returned Java string into a .NET string.
 * Instances are only ever wrapped from existing Java objects; none is created from .NET.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Maps this type to the named Java class. DoNotGenerateAcw=true means no Java wrapper class is
    /// produced for this type, so that Java class must already exist at run time.
    /// </summary>
    [Register ("com/evsanix/datacapture/core/source/CameraPositionSerializer", DoNotGenerateAcw=true)]
    public sealed class CameraPositionSerializer : Java.Lang.Object {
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
        /// The runtime calls this when wrapping an existing Java object. The transfer argument
        /// decides how this wrapper treats the handle it is given.
        /// </summary>
        internal CameraPositionSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Per-class JNI lookup table that every member here goes through. Its class name must
        /// match the Register attribute, or each lookup fails at run time.
        /// </summary>
        static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/CameraPositionSerializer", typeof (CameraPositionSerializer));

        [Register ("INSTANCE")]
        public static global::Evsanix.DataCapture.Core.Source.CameraPositionSerializer Instance {
            get {
                // Reads the Java static field on every access rather than caching it.
                // TransferLocalRef lets GetObject take over the returned local reference and
                // release it.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraPositionSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/source/CameraPositionSerializer;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraPositionSerializer']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.CameraPosition']]"
        [Register ("toJson", "(Lcom/evsanix/datacapture/core/source/CameraPosition;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Source.CameraPosition cameraPosition)
        {
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null argument is passed on as a null Java reference (IntPtr.Zero) instead of
                // failing on the managed side.
                __args [0] = new JniArgumentValue ((cameraPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPosition).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/source/CameraPosition;)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            // Holds the managed wrapper alive until the Java call has returned, so collection
            // cannot release its Java reference mid-call.
            GC.KeepAlive (cameraPosition);
            }
        }

    }
}
