/*
 * Binds a Java enum of byte orders, which is one of the arguments to NativeBitmapInfo.Create.
 * ValueOf converts a managed name to a Java string, calls the static valueOf, and deletes the
 * string afterwards. Values copies every constant into a managed array. BigEndian and LittleEndian
 * read the matching static fields. Every result arrives as a JNI local reference that a managed
 * wrapper takes over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeByteOrder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder", DoNotGenerateAcw=true)]
	public sealed class NativeByteOrder : global::Java.Lang.Enum {

		/// <summary>
		/// The table is keyed by the JNI class name and caches the static method and field IDs used
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder", typeof (NativeByteOrder));
		/// <summary>
		/// new hides the base class's class_ref to expose this enum's Java class. The handle
		/// belongs to _members, and callers must not delete it.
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
		/// This is internal, so code outside this assembly cannot construct instances; wrappers
		/// come from Java through GetObject.
		/// </summary>
		internal NativeByteOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeByteOrder']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;";
			// This local string reference is released in the finally block below, on success and
			// on a Java exception alike.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// An unknown name makes Java's Enum.valueOf throw IllegalArgumentException, which
				// surfaces here as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeByteOrder']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder[] Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java array is copied into a new managed array, and its local reference is taken
			// over and released. Editing the result does not change the Java constants.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeByteOrder']/field[@name='BIG_ENDIAN']"
		[Register ("BIG_ENDIAN")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder BigEndian {
			get {
				const string __id = "BIG_ENDIAN.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;";
		
				// The field is read from Java on every access; nothing is stored on the managed
				// side.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeByteOrder']/field[@name='LITTLE_ENDIAN']"
		[Register ("LITTLE_ENDIAN")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder LittleEndian {
			get {
				const string __id = "LITTLE_ENDIAN.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;";
		
				// This is read from Java on every access like BigEndian. It is the other constant
				// exposed here for passing as byteOrder to NativeBitmapInfo.Create.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
