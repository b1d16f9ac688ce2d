/*
 * Exposes a Java JSON serializer for PointWithUnit values by forwarding calls over JNI. _members
 * binds the Java class and looks up its members by name and signature. Instance reads the Java
 * INSTANCE field, but ToJson is a static Java call and can be used without it. The point goes in
 * as its raw Java handle, and the returned Java string is copied into a .NET string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/PointWithUnitSerializer", DoNotGenerateAcw = true)]
    public sealed class PointWithUnitSerializer : global::Java.Lang.Object
    {
        /// <summary>
        /// Member lookups below key into this table by "name.signature", so each id must match the
        /// Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/PointWithUnitSerializer", typeof(PointWithUnitSerializer));

        /// <summary>
        /// Gets the shared serializer instance.
        /// </summary>
        [Register("INSTANCE")]
        public static PointWithUnitSerializer Instance {
            get {
                const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/PointWithUnitSerializer;";
                // The static field's local reference is handed to the returned wrapper through
                // TransferLocalRef.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<PointWithUnitSerializer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Gets the Java threshold class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Gets the Java threshold type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal PointWithUnitSerializer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java docs for <c>PointWithUnitSerializer#toJson(PointWithUnit)</c>.
        /// </summary>
		[Register("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(PointWithUnit pointWithUnit)
        {
            const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null argument becomes a zero handle, that is Java null; the Java method
                // decides what it returns for it.
                __args[0] = new JniArgumentValue((pointWithUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pointWithUnit).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // GetString copies the java.lang.String into managed memory and takes over the
                // local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the PointWithUnit wrapper reachable until Java returns, so its handle
                // stays valid for the whole call.
                GC.KeepAlive(pointWithUnit);
            }
        }
    }
}
