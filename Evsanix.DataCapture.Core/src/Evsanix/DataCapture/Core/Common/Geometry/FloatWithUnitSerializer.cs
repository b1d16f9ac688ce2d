/*
 * Exposes a Java JSON serializer for FloatWithUnit values by forwarding calls over JNI. _members
 * binds the Java class, and its members are looked up by name and signature. Instance reads the
 * Java INSTANCE field, while ToJson calls a static Java method, so it works without Instance. The
 * value goes in as its Java handle, and the Java result string is copied into a managed string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer", DoNotGenerateAcw = true)]
    public sealed class FloatWithUnitSerializer : global::Java.Lang.Object
    {
        /// <summary>
        /// The "name.signature" ids used below are resolved through this table, so they must match
        /// the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer", typeof(FloatWithUnitSerializer));

        /// <summary>
        /// Gets the shared serializer instance.
        /// </summary>
        [Register("INSTANCE")]
        public static FloatWithUnitSerializer Instance {
            get {
                const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer;";
                // The static field arrives as a local reference that TransferLocalRef hands over
                // to the returned wrapper.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<FloatWithUnitSerializer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

        internal FloatWithUnitSerializer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java docs for <c>FloatWithUnitSerializer#toJson(FloatWithUnit)</c>.
        /// </summary>
		[Register("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(FloatWithUnit floatWithUnit)
        {
            const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null value is passed as a zero handle, that is Java null; what Java returns
                // for it is decided on the Java side.
                __args[0] = new JniArgumentValue((floatWithUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) floatWithUnit).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // Copies the Java string into a .NET string and takes over its local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds the FloatWithUnit wrapper alive until the call returns, so its Java handle
                // stays valid for the whole call.
                GC.KeepAlive(floatWithUnit);
            }
        }
    }
}
