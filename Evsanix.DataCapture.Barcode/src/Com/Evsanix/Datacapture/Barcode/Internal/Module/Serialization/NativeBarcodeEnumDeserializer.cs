/*
 * Exposes static Java conversions from JSON string values to barcode enum types, plus a concrete
 * invoker subclass for wrapping Java references to the abstract class. Each conversion copies the
 * managed string into a Java string local reference and passes it as the only argument to the
 * static Java method named by its name-plus-signature key. It then wraps the returned reference in
 * a managed object that takes over that local reference. Finally it deletes the string reference
 * in a finally block, so it is freed even if the call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumDeserializer", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeEnumDeserializer : global::Java.Lang.Object {
		/// <summary>
		/// Hides the inherited class_ref with this class's JNI class handle, taken from _members.
		/// That field is static readonly and declared further down, so it is set before any static
		/// member runs.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle for the Java class, paired with ThresholdType below for the
		/// runtime's dispatch decisions.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a Java object; transfer decides who
		/// owns it.
		/// </summary>
		protected NativeBarcodeEnumDeserializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/constructor[@name='NativeBarcodeEnumDeserializer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeBarcodeEnumDeserializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java instance is already bound, so creation is
			// skipped and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for GetType(), so a managed subclass gets the Java
				// class registered for it rather than this abstract one.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs, so any callback into
				// managed overrides during construction finds this peer. TransferLocalRef lets the
				// wrapper replace the local reference with its own.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// One table, keyed by the Java class name, serves the constructor and all six static
		/// conversions and caches each method ID after its first lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumDeserializer", typeof (NativeBarcodeEnumDeserializer));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='barcodeCaptureOverlayStyleFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("barcodeCaptureOverlayStyleFromJsonString", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.UI.Overlay.BarcodeCaptureOverlayStyle BarcodeCaptureOverlayStyleFromJsonString (string enumName)
		{
			// The Java copy of the name is a local reference that this method owns, so it is freed
			// here rather than left to the returned wrapper.
			IntPtr native_enumName = JNIEnv.NewString (enumName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enumName);
				// This is a static call, so no receiver is passed; the key's return type names the
				// overlay style class that the result is wrapped as.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("barcodeCaptureOverlayStyleFromJsonString.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it. A Java null comes back as a null result.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.UI.Overlay.BarcodeCaptureOverlayStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_enumName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='barcodeSelectionBasicOverlayStyleFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("barcodeSelectionBasicOverlayStyleFromJsonString", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle BarcodeSelectionBasicOverlayStyleFromJsonString (string enumName)
		{
			IntPtr native_enumName = JNIEnv.NewString (enumName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enumName);
				// Only the key and the wrapped type differ from the previous method; the one-slot
				// array holds just the name string.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("barcodeSelectionBasicOverlayStyleFromJsonString.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_enumName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='barcodeTrackingBasicOverlayStyleFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("barcodeTrackingBasicOverlayStyleFromJsonString", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle BarcodeTrackingBasicOverlayStyleFromJsonString (string enumName)
		{
			// Example: one call makes one Java string and one static call, returns one wrapped
			// BarcodeTrackingBasicOverlayStyle, and deletes the one string reference.
			IntPtr native_enumName = JNIEnv.NewString (enumName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enumName);
				// Resolved against the tracking overlay style class, which is in a different
				// package from the two overlay styles above.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("barcodeTrackingBasicOverlayStyleFromJsonString.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_enumName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='compositeTypeFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("compositeTypeFromJsonString", "(Ljava/lang/String;)Ljava/util/EnumSet;", "")]
		public static unsafe global::Java.Util.EnumSet CompositeTypeFromJsonString (string compositeType)
		{
			// The parameter is named compositeType rather than enumName, but it is marshaled the
			// same way.
			IntPtr native_compositeType = JNIEnv.NewString (compositeType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_compositeType);
				// Unlike the other five, this Java method returns a java.util.EnumSet, so the
				// result is an untyped set rather than a single enum value.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("compositeTypeFromJsonString.(Ljava/lang/String;)Ljava/util/EnumSet;", __args);
				// The wrapper carries no element type, so callers must check the set's elements
				// themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_compositeType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='freezeBehaviorFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("freezeBehaviorFromJsonString", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionFreezeBehavior FreezeBehaviorFromJsonString (string enumName)
		{
			// Freeze behavior conversion for barcode selection, following the same string-in,
			// wrapped-object-out steps.
			IntPtr native_enumName = JNIEnv.NewString (enumName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enumName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("freezeBehaviorFromJsonString.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionFreezeBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference stops repeated calls from piling up references in
				// the current JNI frame.
				JNIEnv.DeleteLocalRef (native_enumName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumDeserializer']/method[@name='tapBehaviorFromJsonString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("tapBehaviorFromJsonString", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionTapBehavior TapBehaviorFromJsonString (string enumName)
		{
			IntPtr native_enumName = JNIEnv.NewString (enumName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_enumName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("tapBehaviorFromJsonString.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", __args);
				// Wrapped as BarcodeSelectionTapBehavior; the managed type given here must match
				// the return type in the key.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionTapBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_enumName);
			}
		}
	}

	/// <summary>
	/// Shares the Java class name with the abstract class and skips Java wrapper creation, so it
	/// only stands for existing Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumDeserializer", DoNotGenerateAcw=true)]
	internal class NativeBarcodeEnumDeserializerInvoker : NativeBarcodeEnumDeserializer {

		/// <summary>
		/// Lets the runtime wrap a Java reference whose declared type is the abstract class, which
		/// cannot be instantiated itself.
		/// </summary>
		public NativeBarcodeEnumDeserializerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table typed to the invoker, so the peer type it reports is the concrete
		/// invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumDeserializer", typeof (NativeBarcodeEnumDeserializerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker as the managed peer type used in dispatch decisions.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

}
