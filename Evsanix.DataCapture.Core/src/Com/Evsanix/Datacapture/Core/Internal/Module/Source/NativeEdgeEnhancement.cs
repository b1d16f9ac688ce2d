/*
 * Exposes three constants of a Java enum as managed static properties, plus a lookup by name and a
 * list of all values. Each property reads a static Java field through the shared member table and
 * wraps the result. `ValueOf` and `Values` call the enum's static Java methods. Nothing is cached,
 * so every access crosses JNI again.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement", DoNotGenerateAcw=true)]
	public sealed partial class NativeEdgeEnhancement : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']/field[@name='FAST']"
		[Register ("FAST")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement Fast {
			get {
				// Reads the static field by its "NAME.descriptor" key; the returned wrapper takes
				// over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement> (_members.StaticFields.GetObjectValue ("FAST.Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']/field[@name='HIGH_QUALITY']"
		[Register ("HIGH_QUALITY")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement HighQuality {
			get {
				// Follows the same static-field path as `Fast`; only the Java field name in the
				// key differs.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement> (_members.StaticFields.GetObjectValue ("HIGH_QUALITY.Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']/field[@name='OFF']"
		[Register ("OFF")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement Off {
			get {
				// Follows the same static-field path; the key "OFF" must match the Java constant
				// name exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement> (_members.StaticFields.GetObjectValue ("OFF.Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// The Java class handle for this enum, read from `_members` rather than created here.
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
		/// Used when the runtime wraps a Java enum constant, such as the field reads above.
		/// </summary>
		internal NativeEdgeEnhancement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every static field and method lookup in this class resolves through this single table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement", typeof (NativeEdgeEnhancement));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement ValueOf (string name)
		{
			// Creates a Java string local reference from `name`; the finally block deletes it
			// whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java valueOf matches the exact constant name, so "FAST" finds `Fast` while
				// "Fast" does not; an unknown name raises Java's IllegalArgumentException from
				// this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeEdgeEnhancement']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement[] Values ()
		{
			// Java's values() returns a new array on each call. `GetArray` copies it into a
			// managed array of wrappers and consumes the local reference, and the cast narrows its
			// untyped result.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement));
		}

	}
}
