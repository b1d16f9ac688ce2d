/*
 * Mirrors a Java enum of frame source states as a .NET class with nine constants. Each constant
 * property reads its Java static field through the shared _members table and wraps the result.
 * ValueOf and Values reach the Java enum's own static methods over JNI, but both are internal, so
 * outside code can only use the named constants. The state names are exchanged with Java, which
 * FrameSourceStateSerializer can also turn into JSON.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Binds to the Java enum class; the managed type derives from Java.Lang.Enum to match it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FrameSourceState", DoNotGenerateAcw=true)]
    public sealed class FrameSourceState : global::Java.Lang.Enum {
        /// <summary>
        /// The Java class handle, read from _members so it matches the class used for every lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies this class's lookup table to Java.Lang.Object, so inherited calls resolve
        /// against this Java enum.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this marks this sealed binding as the point where the
        /// runtime's dispatch checks stop. No managed subclass can exist.
        /// </summary>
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
        /// Internal, so no new states can be created from .NET. The runtime uses it to wrap handles
        /// returned from Java.
        /// </summary>
        internal FrameSourceState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Static table that names the Java class and the managed type. Every field and method
        /// access in this class goes through it.
        /// </summary>
        static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSourceState", typeof (FrameSourceState));

        [Register ("BOOTING_UP")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState BootingUp {
            get {
                // Reads the Java static field anew on each access. TransferLocalRef lets the
                // wrapper take over the local reference.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("BOOTING_UP.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("GOING_TO_SLEEP")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState GoingToSleep {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("GOING_TO_SLEEP.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("OFF")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState Off {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("OFF.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("ON")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState On {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("ON.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("SHUTTING_DOWN")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState ShuttingDown {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("SHUTTING_DOWN.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("STANDBY")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState Standby {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("STANDBY.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("STARTING")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState Starting {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("STARTING.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("STOPPING")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState Stopping {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("STOPPING.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("WAKING_UP")]
        public static global::Evsanix.DataCapture.Core.Source.FrameSourceState WakingUp {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (_members.StaticFields.GetObjectValue ("WAKING_UP.Lcom/evsanix/datacapture/core/source/FrameSourceState;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")]
        internal static unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState ValueOf (string name)
        {
            // Makes a Java string from the name as a local reference. The finally block deletes it
            // whatever the outcome.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // Calls the Java enum's static valueOf. An unknown name makes it throw, and the
                // temporary string is still released below.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/FrameSourceState;", __args);
                // Wraps the returned constant and takes over its local reference.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even after a Java exception, so the temporary string reference is always
                // freed.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceState']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")]
        internal static unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState[] Values ()
        {
            // Calls the Java values() method and copies each element into a managed array, keeping
            // the Java declaration order. The array's local reference is released after the copy.
            return (global::Evsanix.DataCapture.Core.Source.FrameSourceState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/source/FrameSourceState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Source.FrameSourceState));
        }

    }
}
