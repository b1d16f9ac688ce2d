/*
 * Lets managed code call the six callbacks of a Java object that implements the deserializer
 * listener interface. Each override packs its three arguments into a stack-allocated JNI argument
 * array, turning each managed peer into its Java handle or a Java null, then calls the Java method
 * named by a name-plus-signature key through the shared _members table. The callbacks come in
 * started/finished pairs for the mode, the overlay and the settings. The two methods in a pair
 * differ only in the key, and the pairs differ only in the type of the second argument. All three
 * arguments are kept reachable until each Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {

	/// <summary>
	/// Binds this class to the Java listener interface name. DoNotGenerateAcw=true means no Java
	/// wrapper class is produced for it, so it only ever stands for Java objects that already
	/// exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerListener", DoNotGenerateAcw=true)]
	internal class NativeBarcodeCaptureDeserializerListenerInvoker : global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerListener {

		/// <summary>
		/// Used when a Java listener reference reaches managed code; transfer says whether this
		/// wrapper takes ownership of the JNI reference in handle or leaves it with the caller.
		/// </summary>
		public NativeBarcodeCaptureDeserializerListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}


		/// <summary>
		/// Every callback's method lookup goes through this one table, keyed by the Java interface
		/// name, which resolves each method ID and caches it after first use. It is typed to the
		/// invoker, so the managed peer type reported below is this class.
		/// </summary>
		static  readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerListener", typeof (NativeBarcodeCaptureDeserializerListenerInvoker));
		/// <summary>
		/// Overridden so the base class's member lookups use this invoker's table rather than one
		/// bound to another type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker as the managed peer type. The runtime compares an instance's actual
		/// type against this when it chooses between virtual and non-virtual Java dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onModeDeserializationFinished' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCapture'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onModeDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnModeDeserializationFinished_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnModeDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// The key is the Java method name, a dot, and its JNI signature. It must match the
			// Register attribute above exactly, or the Java method cannot be found. Its three
			// L...; entries fix the argument order: deserializer, mode, JSON value.
			const string __id = "onModeDeserializationFinished.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				// There is one slot per parameter in the signature. The count and order must stay
				// in step with __id, because the Java side reads the arguments by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// cast needs the runtime object to derive from Java.Lang.Object so that its JNI
				// handle can be read.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// An abstract method has no Java body to call non-virtually, so this dispatches
			// virtually to the Java object's own onModeDeserializationFinished.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The handles in __args are raw pointers that the garbage collector cannot see.
				// Without these calls, p0 through p2 could be finalized and their Java references
				// released while the Java method is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onModeDeserializationStarted' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCapture'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onModeDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnModeDeserializationStarted_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnModeDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// Same shape as the finished callback above, differing only in the Java method name;
			// the mode object and the JSON value go across in the same positions.
			const string __id = "onModeDeserializationStarted.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Example: with p0 set and p1 null, __args[0] holds the deserializer's handle and
				// __args[1] holds IntPtr.Zero, so the Java callback sees a null mode.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Runs on the calling thread, and a Java exception thrown by the listener comes back
			// here as a managed exception; the finally block below still runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// These calls sit in a finally block so the arguments are held past the call even
				// when it throws.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onOverlayDeserializationFinished' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.ui.NativeBarcodeCaptureOverlay'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onOverlayDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnOverlayDeserializationFinished_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnOverlayDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// The overlay pair changes the second argument's type to NativeBarcodeCaptureOverlay
			// in both the signature and the key; the deserializer and the JSON value stay first
			// and third.
			const string __id = "onOverlayDeserializationFinished.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each slot is converted on its own, so a null in one slot does not affect the
				// handles in the others.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Dispatches to the Java object's onOverlayDeserializationFinished. Nothing is
			// returned, which matches the V at the end of the signature.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Same keep-alive rule as the mode callbacks: all three peers stay reachable until
				// the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onOverlayDeserializationStarted' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.ui.NativeBarcodeCaptureOverlay'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onOverlayDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnOverlayDeserializationStarted_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnOverlayDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// Key for the overlay started callback. Apart from the name it is identical to the
			// finished key, so both must be changed together if the overlay parameter type
			// changes.
			const string __id = "onOverlayDeserializationStarted.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Passing this as the target makes the wrapped Java listener the receiver; its handle
			// is not one of the three arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without these calls, a caller that passes temporaries, such as a freshly wrapped
				// JSON value, could lose them to collection in the middle of the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onSettingsDeserializationFinished' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSettings'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onSettingsDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnSettingsDeserializationFinished_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnSettingsDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// The settings pair carries NativeBarcodeCaptureSettings as the second argument. That
			// type comes from the capture package, not the UI package that the overlay pair uses.
			const string __id = "onSettingsDeserializationFinished.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				// stackalloc memory lives only for this method call. That is enough, because the
				// Java method uses the arguments before it returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Only a handle crosses over, so the Java side works on the same underlying settings
			// object, and any changes it makes are visible through p1 afterwards.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/interface[@name='NativeBarcodeCaptureDeserializerListener']/method[@name='onSettingsDeserializationStarted' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.serialization.NativeBarcodeCaptureDeserializer'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSettings'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register ("onSettingsDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetOnSettingsDeserializationStarted_Lcom_evsanix_datacapture_barcode_internal_module_serialization_NativeBarcodeCaptureDeserializer_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void OnSettingsDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2)
		{
			// Key for the last of the six callbacks; as with the others, its signature and the
			// Register attribute above must agree character for character.
			const string __id = "onSettingsDeserializationStarted.(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			try {
				// Three slots again, filled in the same order as the finished variant:
				// deserializer, settings, JSON value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Dispatches virtually to onSettingsDeserializationStarted; the invoker adds no logic
			// of its own before or after the Java call.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The arguments become collectable only after the Java call returns or throws.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

	}
}
