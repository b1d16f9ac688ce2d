/*
 * Wraps a Java object holding four FloatWithUnit margins: left, top, right and bottom. The public
 * constructor passes the four Java handles to the Java constructor and binds the new object to
 * this wrapper. Each getter asks the Java object for one side on every access and returns a
 * FloatWithUnit wrapper around the Java result. Nothing is cached on the managed side, so the
 * margin values live only in the Java object.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/MarginsWithUnit", DoNotGenerateAcw = true)]
    public sealed class MarginsWithUnit : global::Java.Lang.Object
    {
        /// <summary>
        /// Member ids below are looked up in this table by "name.signature", so each id string must
        /// match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/common/geometry/MarginsWithUnit", typeof(MarginsWithUnit));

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
        /// Wraps a Java object that already exists, such as one returned by another JNI call;
        /// transfer decides whether this wrapper takes over the reference.
        /// </summary>
        internal MarginsWithUnit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarginsWithUnit"/> class.
        /// </summary>
        /// <remarks>
        /// Java docs for <c>MarginsWithUnit#MarginsWithUnit(FloatWithUnit, FloatWithUnit, FloatWithUnit, FloatWithUnit)</c>.
        /// </remarks>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
        public unsafe MarginsWithUnit(FloatWithUnit left, FloatWithUnit top, FloatWithUnit right, FloatWithUnit bottom) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the constructor returns so that it does not create and
            // bind a second Java object.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // The four slots must follow the Java signature order: left, top, right, bottom.
                // All four have the same type, so swapping two would still compile and run but
                // would set the wrong sides.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // Any side left null is passed as a zero handle, which Java sees as null.
                __args[0] = new JniArgumentValue((left == null) ? IntPtr.Zero : ((global::Java.Lang.Object) left).Handle);
                __args[1] = new JniArgumentValue((top == null) ? IntPtr.Zero : ((global::Java.Lang.Object) top).Handle);
                __args[2] = new JniArgumentValue((right == null) ? IntPtr.Zero : ((global::Java.Lang.Object) right).Handle);
                __args[3] = new JniArgumentValue((bottom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bottom).Handle);
                // The Java object is allocated for this runtime type first and bound through
                // SetHandle before FinishCreateInstance runs the Java constructor. This keeps the
                // wrapper bound if Java calls back into it while construction is still running.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", ((object) this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", this, __args);
            }
            finally
            {
                // All four arguments are kept reachable until the constructor returns. Otherwise
                // one could be finalized mid-call and release the Java handle that Java is still
                // reading.
                GC.KeepAlive(left);
                GC.KeepAlive(top);
                GC.KeepAlive(right);
                GC.KeepAlive(bottom);
            }
        }

        /// <summary>
        /// Java docs for <c>MarginsWithUnit#getBottom()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getBottom", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
        public unsafe FloatWithUnit Bottom { get {
                const string __id = "getBottom.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
                // Calls getBottom on the Java object on each access. The local reference that
                // comes back is handed to a FloatWithUnit wrapper through TransferLocalRef.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } }

        /// <summary>
        /// Java docs for <c>MarginsWithUnit#getLeft()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getLeft", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
        public unsafe FloatWithUnit Left { get {
                const string __id = "getLeft.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
                // Like Bottom, this calls into Java on every read rather than keeping the left
                // margin on the managed side.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } }

        /// <summary>
        /// Java docs for <c>MarginsWithUnit#getRight()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getRight", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
        public unsafe FloatWithUnit Right { get {
                const string __id = "getRight.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
                // Reads the right margin from the Java object each time; the result's local
                // reference is taken over by the wrapper.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } }

        /// <summary>
        /// Java docs for <c>MarginsWithUnit#getTop()</c>.
        /// </summary>
		[global::Android.Runtime.Register("getTop", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
        public unsafe FloatWithUnit Top { get {
                const string __id = "getTop.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
                // Reads the top margin from the Java object each time, so a change made in Java
                // shows up on the next read.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } }
    }
}
