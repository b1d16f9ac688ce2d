/*
 * Wraps a Java value object that pairs a float with a MeasureUnit. The public constructor builds
 * the Java object over JNI and binds its handle to this wrapper. Value and Unit read from that
 * Java object on each access, with no managed cache, so each read is a JNI call. The internal
 * constructor instead wraps a Java object that already exists.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/FloatWithUnit", DoNotGenerateAcw = true)]
    public sealed class FloatWithUnit : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/FloatWithUnit", typeof(FloatWithUnit));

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
        /// Used by the binding runtime to wrap an existing Java reference; transfer says whether
        /// the wrapper takes over that reference.
        /// </summary>
        internal FloatWithUnit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatWithUnit"/> class.
        /// </summary>
        /// <remarks>
        /// Java docs for <c>FloatWithUnit#FloatWithUnit(float, MeasureUnit)</c>.
        /// </remarks>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", "")]
        public unsafe FloatWithUnit(float value, MeasureUnit unit) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If this wrapper already holds a Java handle, no second Java object is created for
            // it.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // The two stack slots follow the Java signature order: first the float by value,
                // then the unit's Java handle, with a null unit sent as Java null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(value);
                __args[1] = new JniArgumentValue((unit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
                // Creation happens in three steps. StartCreateInstance allocates the Java object
                // for this runtime type, SetHandle binds it to the wrapper, and only then does
                // FinishCreateInstance run the Java constructor. This way the wrapper is already
                // bound if Java calls back during construction.
                var __r = _members.InstanceMethods.StartCreateInstance("(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", ((object) this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", this, __args);
            }
            finally
            {
                // Only the unit needs to be kept alive until the constructor returns; the float
                // was copied into the argument slot by value.
                GC.KeepAlive(unit);
            }
        }

        /// <summary>
        /// Java docs for <c>FloatWithUnit#getUnit()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getUnit", "()Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")]
        public unsafe MeasureUnit Unit { get {
                const string __id = "getUnit.()Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;";
                // Calls getUnit on the Java object each time; the returned local reference is
                // handed to the MeasureUnit wrapper.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } }

        /// <summary>
        /// Java docs for <c>FloatWithUnit#getValue()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getValue", "()F", "")]
        public unsafe float Value { get {
                const string __id = "getValue.()F";
                // Reads the float straight from the Java object on each access; changes made on
                // the Java side show up on the next read.
                return _members.InstanceMethods.InvokeAbstractSingleMethod(__id, this, null);
            } }
    }
}
