/*
 * Binds a Java enum of measurement units with three constants: DIP, FRACTION and PIXEL. Each
 * constant property reads the matching Java static field on every access and wraps it. ValueOf and
 * Values call the enum's standard Java methods to find a constant by name or list them all.
 * FloatWithUnit in this namespace takes and returns these values.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    /// <summary>
    /// Java enum wrapper for <see cref="global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit"/>
    /// </summary>
    [Register("com/evsanix/datacapture/core/common/geometry/MeasureUnit", DoNotGenerateAcw = true)]
    public sealed class MeasureUnit : global::Java.Lang.Enum
    {
        /// <summary>
        /// The static field and method ids below are looked up through this table by
        /// "name.signature".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/MeasureUnit", typeof(MeasureUnit));

        /// <summary>
        /// Gets an instance of the Java wrapper for <see cref="global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit"/>
        /// </summary>
        [Register("DIP")]
        public static MeasureUnit Dip {
            get {
                const string __id = "DIP.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;";
                // Reads the DIP static field; the local reference it returns is taken over by the
                // wrapper through TransferLocalRef.
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets an instance of the Java wrapper for <see cref="global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit"/>
        /// </summary>
        [Register("FRACTION")]
        public static MeasureUnit Fraction {
            get {
                const string __id = "FRACTION.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;";
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gets an instance of the Java wrapper for <see cref="global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit"/>
        /// </summary>
        [Register("PIXEL")]
        public static MeasureUnit Pixel {
            get {
                const string __id = "PIXEL.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;";
                var __rm = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

        /// <summary>
        /// Wraps an existing Java enum constant; the runtime uses it when turning returned
        /// references into MeasureUnit objects.
        /// </summary>
        internal MeasureUnit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the enum constant of this type with the specified name.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")]
        internal static unsafe MeasureUnit ValueOf (string name)
        {
            // NewString makes a Java string as a local reference owned by this method. That is why
            // the finally block deletes it whether or not the call succeeds.
            var jname = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (jname);
                // Java's valueOf matches constant names exactly and throws when none matches. For
                // example, "PIXEL" gives Pixel, while "pixel" throws.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", __args);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the Java name string even if valueOf threw, so a failed lookup leaks no
                // local reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (jname);
            }
        }

        /// <summary>
        /// Returns an array containing the constants of this enum type, in the order they are declared.
        /// </summary>
        [Register("values", "()[Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")]
        internal static unsafe MeasureUnit[] Values ()
        {
            // Java's values returns a new array in declaration order. GetArray converts it into a
            // MeasureUnit[] of wrappers and takes over the array's local reference.
            return (MeasureUnit[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit));
        }
    }
}
