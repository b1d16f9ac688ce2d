/*
 * Exposes a Java JSON serializer for Point values by forwarding calls over JNI. _members binds the
 * Java class and looks up its members by name and signature. Instance reads the Java INSTANCE
 * field, while ToJson calls a static Java method and does not need it. The point goes in as its
 * Java handle, and the Java result string is copied into a .NET string.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/PointSerializer", DoNotGenerateAcw = true)]
    public sealed class PointSerializer : global::Java.Lang.Object
    {
        /// <summary>
        /// Every id string below resolves through this table and must match the Java class's name
        /// and signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/PointSerializer", typeof(PointSerializer));

        /// <summary>
        /// Gets the shared serializer instance.
        /// </summary>
        [Register("INSTANCE")]
        public static PointSerializer Instance {
            get {
                const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/PointSerializer;";
                // The INSTANCE value arrives as a local reference that the returned wrapper takes
                // over.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<PointSerializer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

        internal PointSerializer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java docs for <c>PointSerializer#toJson(Point)</c>.
        /// </summary>
		[Register("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/Point;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(Point point)
        {
            const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/Point;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null point is passed as a zero handle, which Java sees as null.
                __args[0] = new JniArgumentValue((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // Copies the Java result into a managed string and takes over its local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the point wrapper alive until the call returns, so its Java handle cannot
                // be released mid-call.
                GC.KeepAlive(point);
            }
        }
    }
}
