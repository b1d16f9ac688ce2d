/*
 * Mirrors a Java enum of focus gesture strategies as a .NET class with four constants. Each
 * constant property reads the matching Java static field through the shared _members table and
 * wraps the result. ValueOf looks a constant up by name, and Values fetches them all, both by
 * calling the Java enum's static methods over JNI. Instances cannot be built from .NET; every one
 * comes from Java.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Binds this type to the Java enum class. Deriving from Java.Lang.Enum gives it the Java
    /// enum's name and ordinal behaviour through the wrapped object.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FocusGestureStrategy", DoNotGenerateAcw=true)]
    public sealed class FocusGestureStrategy : global::Java.Lang.Enum {
        /// <summary>
        /// Raw JNI handle of the Java class, taken from _members so it refers to the same class the
        /// lookups use.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class this type's lookup table, so inherited members resolve against the
        /// right Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both report this binding's own class, so the runtime's
        /// dispatch checks treat it as the boundary between bound and managed code. The class is
        /// sealed, so no managed subclass can move that boundary.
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
        /// Internal, so new constants cannot be made from .NET. The runtime uses it to wrap handles
        /// that Java returns.
        /// </summary>
        internal FocusGestureStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FocusGestureStrategy", typeof (FocusGestureStrategy));

        [Register ("AUTO_ON_LOCATION")]
        public static global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy AutoOnLocation {
            get {
                // Each access performs a fresh JNI static field read and then wraps the reference
                // it gets back.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (_members.StaticFields.GetObjectValue ("AUTO_ON_LOCATION.Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("MANUAL")]
        public static global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy Manual {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (_members.StaticFields.GetObjectValue ("MANUAL.Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("MANUAL_UNTIL_CAPTURE")]
        public static global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy ManualUntilCapture {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (_members.StaticFields.GetObjectValue ("MANUAL_UNTIL_CAPTURE.Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("NONE")]
        public static global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy None {
            get {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (_members.StaticFields.GetObjectValue ("NONE.Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FocusGestureStrategy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", "")]
        public static unsafe global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy ValueOf (string name)
        {
            // Creates a Java string as a local reference that must be released. The finally block
            // below does that, on success or on failure.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // The lookup key joins the method name and its JNI signature. It must match the
                // Java method exactly, or the call fails at run time.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", __args);
                // If the name matches no constant, the Java enum's valueOf throws, so this line is
                // not reached.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even when the Java call throws, so the temporary string reference never
                // leaks.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FocusGestureStrategy']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", "")]
        public static unsafe global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy[] Values ()
        {
            // Calls the Java values() method with no arguments and copies the returned Java array
            // into a managed array of wrappers. The order follows the Java declaration order, and
            // the Java array's local reference is released.
            return (global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy));
        }

    }
}
