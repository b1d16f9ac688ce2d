/*
 * Binds a Java abstract class to managed code, so that a Java instance of that class can be used
 * through the managed abstract type. Each override packs its managed arguments into a stack array
 * of JNI values, passing null as a zero handle. It then calls the Java method of the same name and
 * signature through the shared `_members` table. Any returned Java reference is wrapped as a
 * managed peer. No state is kept between calls except the static member table, and the methods
 * need no particular call order on this side.
 */
using System;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.UI;
using Com.Evsanix.Datacapture.Core.Internal.Module.UI;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Json;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {
    /// <summary>
    /// The Java class name binds this invoker to the existing Java type. `DoNotGenerateAcw` keeps
    /// the build from producing a Java-side wrapper class for it, so instances only ever wrap
    /// objects created on the Java side.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", DoNotGenerateAcw=true)]
    internal class NativeBarcodeCaptureDeserializerHelperInvoker : global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper {

        /// <summary>
        /// This table is shared by every instance and caches method lookups by the `__id` strings
        /// below. The Java name here must match the one in `RegisterAttribute`, or method
        /// resolution would target the wrong class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", typeof (NativeBarcodeCaptureDeserializerHelperInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // The base binding class routes its JNI calls through this table, so returning the
            // shared static keeps all instances on one lookup cache.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // This reports the invoker type itself, taken from the member table, as the managed
            // peer type the binding base works with.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object handle. `transfer`
        /// tells the base whether the handle is taken over, copied or left to the caller; nothing
        /// else is initialised here.
        /// </summary>
        public NativeBarcodeCaptureDeserializerHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }


        [Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V", "GetApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler")]
        public override unsafe void ApplySettings (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1)
        {
            // The key is the Java method name, a dot, then its JNI signature. Here `V` means a
            // void return and each `L...;` is an object parameter. It must match the Java
            // declaration exactly, or the method lookup fails at call time.
            const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V";
            try {
                // The array is sized to the two Java parameters and lives on the stack only for
                // this call, so no heap allocation is made per invocation.
                JniArgumentValue* __w = stackalloc JniArgumentValue [2];
                // A null managed argument becomes a zero handle, so the Java method receives null
                // rather than the call failing on the managed side.
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // This dispatches virtually on the wrapped Java object, so whichever concrete Java
                // subclass it is runs its own implementation of the abstract method.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
            } finally {
                // Only raw handles were passed, and those do not keep the managed wrappers
                // reachable. Without these calls the GC could collect a wrapper and release its
                // Java reference while the call is still running. The `finally` covers calls that
                // throw too.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }


        [Register ("changeOverlayAddedToView", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V", "GetChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_ZHandler")]
        public override unsafe void ChangeOverlayAddedToView (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView p1, bool p2)
        {
            const string __id = "changeOverlayAddedToView.(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V";
            try {
                // Three slots are used, matching the two object parameters and the trailing `Z`
                // (boolean) in the signature.
                JniArgumentValue* __w = stackalloc JniArgumentValue [3];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // The boolean is passed by value as a JNI boolean. It has no handle, so it needs
                // no keep-alive in the `finally` block.
                __w [2] = new JniArgumentValue (p2);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        [Register ("createMode", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;", "GetCreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
        public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture CreateMode (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0)
        {
            // The signature ends in an object type, so this method returns a reference instead of
            // void and uses the object-returning invoke below.
            const string __id = "createMode.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;";
            try {
                JniArgumentValue* __w = stackalloc JniArgumentValue [1];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The Java result comes back as a local JNI reference, which is only valid until
                // it is released.
                global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __w);
                // `TransferLocalRef` hands the local reference to the wrapper lookup, which takes
                // ownership of it. The caller therefore must not release it. A null Java result
                // comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (__o.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // This keeps the context wrapper alive until the Java call and the wrapping of its
                // result have both finished.
                global::System.GC.KeepAlive (p0);
            }
        }


        [Register ("createOverlay", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;", "GetCreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_ui_overlay_BarcodeCaptureOverlayStyle_Handler")]
        public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay CreateOverlay (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Evsanix.DataCapture.Barcode.UI.Overlay.BarcodeCaptureOverlayStyle p1)
        {
            // Unlike the other parameters, the second one is declared with a type outside the
            // internal module packages, as this signature and the managed parameter type show.
            const string __id = "createOverlay.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;";
            try {
                JniArgumentValue* __w = stackalloc JniArgumentValue [2];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                global::Java.Interop.JniObjectReference __o = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __w);
                // This wraps the Java overlay as its managed type, with the same local-reference
                // ownership rule as in `CreateMode`.
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay> (__o.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        [Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;", "GetCreateRecommendedCameraSettingsHandler")]
        public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings CreateRecommendedCameraSettings ()
        {
            // `()` marks a method with no parameters, so no argument array is built.
            const string __id = "createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;";
            // Passing null for the argument pointer is how a parameterless call is made. There are
            // no managed arguments to keep alive, so this method needs no `try`/`finally`. The
            // local reference is again transferred to the returned wrapper.
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("createSettings", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;", "GetCreateSettingsHandler")]
        public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings CreateSettings ()
        {
            // This method has the same parameterless shape as `CreateRecommendedCameraSettings`,
            // returning a settings object instead of camera settings.
            const string __id = "createSettings.()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;";
            // The single expression invokes the Java method, takes the handle of the returned
            // reference and wraps it with ownership transferred, so a null result comes back as
            // null.
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }


        [Register ("updateModeFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
        public override unsafe void UpdateModeFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
        {
            // Both parameters are object references, the second typed as the JSON value class, and
            // the call returns nothing.
            const string __id = "updateModeFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
            try {
                JniArgumentValue* __w = stackalloc JniArgumentValue [2];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Any exception raised on the Java side surfaces here, after which the `finally`
                // block still runs the keep-alive calls.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }


        [Register ("updateOverlayFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
        public override unsafe void UpdateOverlayFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
        {
            // This signature pairs an overlay with a JSON value, mirroring `UpdateModeFromJson`
            // but for the overlay type.
            const string __id = "updateOverlayFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
            try {
                JniArgumentValue* __w = stackalloc JniArgumentValue [2];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Null overlay or JSON arguments arrive in Java as null. Whether that is accepted
                // is decided by the Java implementation, not here.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }


        [Register ("updateSettingsFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
        public override unsafe void UpdateSettingsFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
        {
            // This is the third JSON update call, taking a settings object as its first parameter.
            const string __id = "updateSettingsFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
            try {
                JniArgumentValue* __w = stackalloc JniArgumentValue [2];
                __w [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __w [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // As in the other JSON updates, both handles must stay valid for the whole call,
                // which the keep-alive calls below ensure.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

    }
}
