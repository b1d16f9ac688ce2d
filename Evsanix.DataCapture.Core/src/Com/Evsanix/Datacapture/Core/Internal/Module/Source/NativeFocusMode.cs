/*
 * Exposes two constants of a Java focus-mode enum as managed static properties, plus a lookup by
 * name and a list of all values. Each access reads a static field or calls a static Java method
 * through the shared member table and wraps the result, with nothing cached.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusMode']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFocusMode", DoNotGenerateAcw=true)]
	public sealed partial class NativeFocusMode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusMode']/field[@name='AUTO']"
		[Register ("AUTO")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode Auto {
			get {
				// Reads the static AUTO field by its "NAME.descriptor" key; the returned wrapper
				// takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode> (_members.StaticFields.GetObjectValue ("AUTO.Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusMode']/field[@name='FIXED']"
		[Register ("FIXED")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode Fixed {
			get {
				// Follows the same path as `Auto`; the key "FIXED" must match the Java constant
				// name exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode> (_members.StaticFields.GetObjectValue ("FIXED.Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// The Java class handle for this enum, read from `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java enum constant returned over JNI.
		/// </summary>
		internal NativeFocusMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every static lookup in this class resolves through this table, keyed by the JNI class
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFocusMode", typeof (NativeFocusMode));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode ValueOf (string name)
		{
			// The Java string built here is a local reference that the finally block always
			// deletes.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// An exact-name lookup: "AUTO" returns `Auto`, while "auto" makes Java throw
				// IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode[] Values ()
		{
			// Copies the new Java array from values() into a managed array; its order is the Java
			// declaration order of the constants.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusMode));
		}

	}
}
