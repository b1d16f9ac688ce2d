/*
 * Exposes a Java JSON serializer for MarginsWithUnit values by forwarding calls over JNI. _members
 * binds the Java class and looks up its members by name and signature. Instance reads the Java
 * INSTANCE field, but ToJson is a static Java call and does not need it. The margins object goes
 * in as its Java handle, and the Java result string is copied into managed memory.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer", DoNotGenerateAcw = true)]
    public sealed class MarginsWithUnitSerializer : global::Java.Lang.Object
    {
        /// <summary>
        /// The "name.signature" ids in this class resolve through this table and must match the
        /// Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer", typeof(MarginsWithUnitSerializer));

        /// <summary>
        /// Gets the shared serializer instance.
        /// </summary>
        [Register("INSTANCE")]
        public static MarginsWithUnitSerializer Instance {
            get {
                const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer;";
                // The INSTANCE field value is a local reference that TransferLocalRef hands to the
                // returned wrapper.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<MarginsWithUnitSerializer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

        internal MarginsWithUnitSerializer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java docs for <c>MarginsWithUnitSerializer#toJson(MarginsWithUnit)</c>.
        /// </summary>
		[Register("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(MarginsWithUnit marginsWithUnit)
        {
            const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null margins object becomes a zero handle, that is Java null; the Java method
                // decides the outcome.
                __args[0] = new JniArgumentValue((marginsWithUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marginsWithUnit).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // Copies the returned java.lang.String into a managed string and takes over the
                // local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the margins wrapper reachable until Java has returned, so its handle is
                // not released during the call.
                GC.KeepAlive(marginsWithUnit);
            }
        }
    }
}
