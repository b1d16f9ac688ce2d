/*
 * Exposes a Java JSON serializer for encoding ranges to managed code by forwarding each call over
 * JNI. The static _members table binds the Java class and looks up its members by name and
 * signature. Instance reads the Java INSTANCE field. ToJson calls a static Java method, so turning
 * a range into JSON never needs Instance first. The range goes in as its raw Java handle, and the
 * Java string that comes back is copied into a .NET string.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Evsanix.DataCapture.Core.Common.Buffer;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer", DoNotGenerateAcw = true)]
    public sealed class EncodingRangeSerializer : global::Java.Lang.Object
    {
        /// <summary>
        /// Every lookup below keys into this table by "name.signature", so these id strings must
        /// match the Java class exactly or the lookup fails when the member is first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer", typeof(EncodingRangeSerializer));

        /// <summary>
        /// Gets the shared serializer instance.
        /// </summary>
        [Register("INSTANCE")]
        public static EncodingRangeSerializer Instance {
            get {
                const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer;";
                // The field value comes back as a JNI local reference; TransferLocalRef hands it
                // to the wrapper, so no separate delete is needed here.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<EncodingRangeSerializer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

        internal EncodingRangeSerializer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java docs for <c>EncodingRangeSerializer#toJson(EncodingRange)</c>.
        /// </summary>
		[Register("toJson", "(Lcom/evsanix/datacapture/core/common/buffer/EncodingRange;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange encodingRange)
        {
            const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/buffer/EncodingRange;)Ljava/lang/String;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null range is sent as a zero handle, which Java sees as null; the Java method
                // decides what happens next.
                __args[0] = new JniArgumentValue((encodingRange == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encodingRange).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // GetString copies the returned java.lang.String into a managed string and takes
                // over the local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the range wrapper reachable until the JNI call returns, so it cannot be
                // finalized and drop its Java handle while Java is still reading it.
                GC.KeepAlive(encodingRange);
            }
        }
    }
}
