using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {

	/// <summary>
	/// Opaque handle with no bound members. It reaches managed code as the first argument of the
	/// listener callbacks below.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer", DoNotGenerateAcw=true)]
	public class NativeBarcodeCaptureDeserializer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer", typeof (NativeBarcodeCaptureDeserializer));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal NativeBarcodeCaptureDeserializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Builds barcode capture objects for the deserializer; the Invoker wraps Java ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureDeserializerHelper : global::Java.Lang.Object {
		/// <summary>
		/// Static per type; the class name must equal the Register name above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", typeof (NativeBarcodeCaptureDeserializerHelper));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected because the class is abstract.
		/// </summary>
		protected NativeBarcodeCaptureDeserializerHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Takes the mode first and the settings second, matching the Java descriptor. The p0 and
		/// p1 names carry no meaning.
		/// </summary>
		[Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V", "")]
		public abstract void ApplySettings (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1);
		/// <summary>
		/// The trailing bool is the JNI Z argument. Its meaning is set on the Java side, and the
		/// order overlay, view, flag is fixed by the descriptor.
		/// </summary>
		[Register ("changeOverlayAddedToView", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V", "")]
		public abstract void ChangeOverlayAddedToView (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView p1, bool p2);
		/// <summary>
		/// Creates the mode from a core NativeDataCaptureContext and returns the native capture
		/// type, not the public BarcodeCapture.
		/// </summary>
		[Register ("createMode", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;", "")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture CreateMode (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0);
		/// <summary>
		/// The style parameter is the public BarcodeCaptureOverlayStyle type, not a native wrapper,
		/// so its Java descriptor points into the public ui.overlay package.
		/// </summary>
		[Register ("createOverlay", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;", "")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay CreateOverlay (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Evsanix.DataCapture.Barcode.UI.Overlay.BarcodeCaptureOverlayStyle p1);
		/// <summary>
		/// Returns the core NativeCameraSettings, unlike
		/// BarcodeCapture.CreateRecommendedCameraSettings, which returns the public CameraSettings.
		/// </summary>
		[Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings CreateRecommendedCameraSettings ();
		/// <summary>
		/// Takes no arguments, so JSON is applied separately through UpdateSettingsFromJson.
		/// </summary>
		[Register ("createSettings", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;", "")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings CreateSettings ();
		/// <summary>
		/// The three Update*FromJson methods share one shape: the target object first, the
		/// NativeJsonValue second.
		/// </summary>
		[Register ("updateModeFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void UpdateModeFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1);
		[Register ("updateOverlayFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void UpdateOverlayFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1);
		[Register ("updateSettingsFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void UpdateSettingsFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1);
	}

	/// <summary>
	/// Told before and after each part is deserialized; the Invoker wraps Java ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerListener", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureDeserializerListener : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerListener", typeof (NativeBarcodeCaptureDeserializerListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected NativeBarcodeCaptureDeserializerListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Listed alphabetically, not in call order. Every callback takes the deserializer, the
		/// object being built and its NativeJsonValue, in that order.
		/// </summary>
		[Register ("onModeDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnModeDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
		/// <summary>
		/// Same descriptor shape as onModeDeserializationFinished; only the name differs, so
		/// Started and Finished must not be swapped.
		/// </summary>
		[Register ("onModeDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnModeDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
		/// <summary>
		/// Overlay callbacks get the NativeBarcodeCaptureOverlay, not the mode. Code that needs the
		/// mode has to keep it from the mode callbacks.
		/// </summary>
		[Register ("onOverlayDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnOverlayDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
		[Register ("onOverlayDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnOverlayDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
		/// <summary>
		/// Settings callbacks get NativeBarcodeCaptureSettings from the capture namespace, the same
		/// type CreateSettings returns.
		/// </summary>
		[Register ("onSettingsDeserializationFinished", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnSettingsDeserializationFinished (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
		[Register ("onSettingsDeserializationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializer;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public abstract void OnSettingsDeserializationStarted (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializer p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p2);
	}
}
