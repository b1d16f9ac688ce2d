/*
 * Binds a Java enum of bitmap configurations so managed code can look up a constant by name, list
 * all constants, or read the one exposed constant. Every call goes through the static _members
 * table, which resolves static methods and fields by their "name.signature" strings. Each result
 * arrives as a JNI local reference, and a managed wrapper takes it over through TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapConfig']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig", DoNotGenerateAcw=true)]
	public sealed class NativeBitmapConfig : global::Java.Lang.Enum {

		/// <summary>
		/// The table is keyed by the JNI class name and caches the static method and field IDs used
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig", typeof (NativeBitmapConfig));
		/// <summary>
		/// new hides the base class's class_ref, so code in this assembly gets this enum's Java
		/// class. The handle belongs to _members, and callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is internal, so code outside this assembly cannot construct instances; they come
		/// from Java through GetObject.
		/// </summary>
		internal NativeBitmapConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapConfig']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;";
			// This creates a Java string local reference from name. The finally block deletes it
			// whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf throws IllegalArgumentException for a name that matches no
				// constant, and that exception surfaces here as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapConfig']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig[] Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a new managed array of wrappers and takes over
			// the array's local reference. Changing the managed array does not affect Java.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapConfig']/field[@name='ARGB_8888']"
		[Register ("ARGB_8888")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig Argb8888 {
			get {
				const string __id = "ARGB_8888.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;";
		
				// The static field is read from Java on every access rather than stored in a
				// managed field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
