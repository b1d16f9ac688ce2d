using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking", DoNotGenerateAcw=true)]
    public sealed class BarcodeTracking : Java.Lang.Object, global::Evsanix.DataCapture.Core.Capture.IDataCaptureMode
    {
        [Register ("addListener", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;)V", "")]
        public unsafe void AddListener(IBarcodeTrackingListener listener)
        {
            // The id is the Java method name and JNI signature joined by a dot. It must match the
            // Register attribute exactly, or the method lookup fails at run time.
            const string __id = "addListener.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is passed to Java as a null reference. Otherwise the handle of
                // the existing Java peer is passed, so the same Java object is added and later
                // removed.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                // Nonvirtual dispatch calls the Java implementation of this exact class. This is
                // sound because the class is sealed and marked DoNotGenerateAcw, so no managed
                // subclass can override it on the Java side.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps the managed listener reachable until the Java call has returned. Without
                // it the collector could finalize the peer while its handle is still in use by
                // Java, and the handle passed in the argument block could become invalid.
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Generates the recommended camera settings to be used with barcode tracking.
        /// Use these camera settings when capturing images to track.
        /// These settings are recommended to capture full HD video which is used for tracking barcodes.
        /// </summary>
        /// <returns>
        /// The recommended camera settings required for barcode tracking functionality.
        /// Refers to [Evsanix.DataCapture.Core.Source.CameraSettings] in Core native module.
        /// </returns>
        [Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
        internal static unsafe Evsanix.DataCapture.Core.Source.CameraSettings CreateRecommendedCameraSettingsInternal()
        {
            // Static Java method with no arguments, so the argument block is null.
            var __rm = _members.StaticMethods.InvokeObjectMethod("createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;", null);

            // TransferLocalRef hands the local reference to the wrapper, which frees it. A null
            // Java result gives a null managed object.
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraSettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Creates an instance of the generated <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/> class using the specified settings.
        /// </summary>
        /// <param name="context">A <see cref="T:Evsanix.DataCapture.Core.Capture.DataCaptureContext"/> object.</param>
        /// <param name="settings">A <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings"/> that contains the settings to use for tracking.</param>
        /// <returns>A <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/> created using the specified settings. </returns>
        [Register ("forDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", "")]
        public static unsafe BarcodeTracking Create(global::Evsanix.DataCapture.Core.Capture.DataCaptureContext context, BarcodeTrackingSettings settings)
        {
            // Both handles must stay valid for the whole Java call, so the keep-alive calls sit in
            // the finally block and run even when the Java side throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Null context or settings reach Java as null references. Any rejection of them
                // happens on the Java side and surfaces as a Java exception.
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("forDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", __args);
                return global::Java.Lang.Object.GetObject<BarcodeTracking>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive (context);
                GC.KeepAlive (settings);
            }
        }

        /// <summary>
        /// Creates an instance  of the generated <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/> class. This instance is initialized with
        /// the settings contained in the specified JSON.
        /// </summary>
        /// <param name="dataCaptureContext">The Data Capture context to use.</param>
        /// <param name="jsonData">The JSON data to be used as settings.</param>
        /// <returns>The native instance of <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/>.</returns>
        [Register ("fromJson", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", "")]
        internal static unsafe BarcodeTracking FromJsonInternal(global::Evsanix.DataCapture.Core.Capture.DataCaptureContext dataCaptureContext, string jsonData)
        {
            // Copies the managed string into a new Java string local reference. This reference is
            // owned here and must be deleted, whatever the outcome of the call.
            IntPtr native_jsonData = JNIEnv.NewString (jsonData);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
                __args [1] = new JniArgumentValue(native_jsonData);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", __args);
                return global::Java.Lang.Object.GetObject<BarcodeTracking>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the local reference in finally stops a failing call from leaking
                // entries in the JNI local reference table. The string itself needs no keep-alive
                // because its content was already copied into Java.
                JNIEnv.DeleteLocalRef (native_jsonData);
                GC.KeepAlive (dataCaptureContext);
            }
        }

        /// <summary>
        /// Updates the mode with the settings from the JSON string.
        /// </summary>
        /// <param name="jsonData">The string containing the settings.</param>
        [Register ("updateFromJson", "(Ljava/lang/String;)V", "")]
        internal unsafe void UpdateFromJsonInternal(string jsonData)
        {
            // The Java string is created before the try block. If creation fails, no reference
            // exists to delete, so finally never frees an unset handle.
            IntPtr native_jsonData = JNIEnv.NewString (jsonData);
            const string __id = "updateFromJson.(Ljava/lang/String;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonData);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef (native_jsonData);
            }
        }

        /// <summary>
        /// Updates the settings that are currently applied to this instance of Barcode Tracking.
        /// You can only use this method if the updated settings are compatible with the current settings,
        /// meaning that they must not change heavy settings.
        ///
        /// Refer to the [Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings] class description for the full list of
        /// heavy and light settings.
        ///
        /// <b>This operation is carried out asynchronously - it's scheduled to run before the next processed frame.</b>
        /// </summary>
        public Task ApplySettingsAsync(BarcodeTrackingSettings settings)
        {
            // The task completes only when Java invokes the runnable after the settings are
            // applied, before the next processed frame. If the runnable is never run, the task
            // never completes. Exceptions thrown synchronously by the Java call propagate
            // directly, not through the task.
            var ui = new TaskCompletionSource<bool> ();
            // The Runnable wrapper is passed to Java and kept alive only by Java's reference once
            // this method returns. The lambda captures the completion source, so the task can
            // still be completed later.
            ApplySettingsInternal(settings, new Runnable (() => 
            {
                // SetResult throws if called a second time. The task relies on Java running the
                // runnable at most once.
                ui.SetResult(true);
            }));
            return ui.Task;
        }

        /// <summary>
        /// Overload without a completion callback. Callers that need to know when the new settings
        /// take effect use the runnable overload instead.
        /// </summary>
        [Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)V", "")]
        internal unsafe void ApplySettingsInternal(BarcodeTrackingSettings settings)
        {
            const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                GC.KeepAlive (settings);
            }
        }

        /// <summary>
        /// Updates the settings that are currently applied to this instance of Barcode Tracking.
        /// You can only use this method if the updated settings are compatible with the current settings,
        /// meaning that they must not change heavy settings. <br> Refer to the [Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings] class description
        /// for the full list of heavy and light settings.
        /// </summary>
        /// <param name="settings">The new settings to be applied.</param>
        /// <param name="whenDone">
        /// A Runnable that will be invoked once the settings have been applied.
        /// </param>
        [Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;Ljava/lang/Runnable;)V", "")]
        internal unsafe void ApplySettingsInternal(BarcodeTrackingSettings settings, Java.Lang.IRunnable whenDone)
        {
            const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;Ljava/lang/Runnable;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                // A null callback reaches Java as null. The async wrapper always supplies one.
                __args [1] = new JniArgumentValue ((whenDone == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whenDone).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                GC.KeepAlive (settings);
                // Keeps the runnable's peer alive until the call returns. After that, the Java
                // side's reference keeps it alive.
                GC.KeepAlive (whenDone);
            }
        }

        [Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;)V", "")]
        public unsafe void RemoveListener(IBarcodeTrackingListener listener)
        {
            const string __id = "removeListener.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The same peer handle given to AddListener must be passed here, so Java can match
                // and remove that listener.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Each read makes a new Java call and a new wrapper. Cache the result if it is read often.
        /// </summary>
        public unsafe BarcodeTrackingLicenseInfo BarcodeTrackingLicenseInfo
        {
            [Register ("getBarcodeTrackingLicenseInfo", "()Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingLicenseInfo;", "")]
            get {
                const string __id = "getBarcodeTrackingLicenseInfo.()Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingLicenseInfo;";

                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<BarcodeTrackingLicenseInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Evsanix.DataCapture.Core.Capture.DataCaptureContext Context
        {
            [Register ("getDataCaptureContext", "()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
            get {
                const string __id = "getDataCaptureContext.()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;";

                // Abstract (virtual) dispatch is used because these members implement the
                // IDataCaptureMode interface on the Java side.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.DataCaptureContext>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool Enabled
        {
            [Register ("isEnabled", "()Z", "")]
            get {
                const string __id = "isEnabled.()Z";

                // Reads the current state from Java on every access. Nothing is cached in the
                // managed object.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [Register ("setEnabled", "(Z)V", "")]
            set {
                const string __id = "setEnabled.(Z)V";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool is marshalled as a JNI boolean for the setEnabled(Z) signature.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Creates an instance  of the generated <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/> class. This instance is initialized with
        /// the settings contained in the specified JSON.
        /// </summary>
        /// <param name="dataCaptureContext">The Data Capture context to use.</param>
        /// <param name="jsonData">The JSON data to be used as settings.</param>
        /// <returns>The native instance of <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking"/>.</returns>
        /// <exception cref="ArgumentException">Thrown if there is an error while updating the mode from the JSON string.</exception>
        public static BarcodeTracking FromJson(DataCaptureContext dataCaptureContext, string jsonData)
        {
            // Any failure while parsing or applying the JSON, including a Java exception, is
            // rethrown as ArgumentException. The message is kept and the original exception is the
            // inner exception.
            try {
                return FromJsonInternal(dataCaptureContext, jsonData);
            } catch (Exception exc) {
                throw new ArgumentException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Updates the mode with the settings from the JSON string.
        /// </summary>
        /// <param name="jsonData">The string containing the settings.</param>
        /// <exception cref="ArgumentException">Thrown if there is an error while updating the mode from the JSON string.</exception>
        public void UpdateFromJson(string jsonData)
        {
            // Same wrapping as FromJson. Callers catch ArgumentException, not Java exceptions.
            try {
                UpdateFromJsonInternal(jsonData);
            } catch (Exception exc) {
                throw new ArgumentException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Generates the recommended camera settings to be used with barcode tracking.
        /// Use these camera settings when capturing images to track.
        /// These settings are recommended to capture full HD video which is used for tracking barcodes.
        /// </summary>
        /// <returns>
        /// The recommended camera settings required for barcode tracking functionality.
        /// Refers to [Evsanix.DataCapture.Core.Source.CameraSettings] in Core native module.
        /// </returns>
        public static CameraSettings RecommendedCameraSettings => CreateRecommendedCameraSettingsInternal();

        /// <summary>
        /// Register to obtain a callback when <see cref="BarcodeTracking"/> session is updated.
        /// </summary>
        public event EventHandler<BarcodeTrackingEventArgs> SessionUpdated
        {
            // All event handlers share one implementor, held through a weak reference. The first
            // subscription creates it and registers it with Java through AddListener. Later
            // subscriptions only add delegates to it.
            add { EventHelper.AddEventHandler<IBarcodeTrackingListener, BarcodeTrackingListenerImplementor>(
                ref weak_implementor_BarcodeTrackingListener,
                CreateBarcodeTrackingListenerImplementor,
                AddListener,
                (impl) => impl.OnSessionUpdatedHandler += value); }

            // The handler is removed from the shared implementor. Once IsEmpty reports no handlers
            // left, the implementor is unregistered from Java through RemoveListener.
            remove { EventHelper.RemoveEventHandler<IBarcodeTrackingListener, BarcodeTrackingListenerImplementor>(
                ref weak_implementor_BarcodeTrackingListener,
                BarcodeTrackingListenerImplementor.IsEmpty,
                (listener) => RemoveListener(listener),
                (impl) => impl.OnSessionUpdatedHandler -= value); }
        }

        /// <summary>
        /// Held weakly so the managed side does not keep the implementor alive by itself. While
        /// registered, Java's reference keeps it alive.
        /// </summary>
        WeakReference? weak_implementor_BarcodeTrackingListener;

        private BarcodeTrackingListenerImplementor CreateBarcodeTrackingListenerImplementor()
        {
            return new BarcodeTrackingListenerImplementor(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Unregisters only during explicit disposal, and only while the implementor still
            // exists. This keeps Java from calling back into a disposed peer. A null Target means
            // nothing is left to remove.
            if (disposing && this.weak_implementor_BarcodeTrackingListener != null && this.weak_implementor_BarcodeTrackingListener.Target != null) {
                RemoveListener(this.weak_implementor_BarcodeTrackingListener.Target as IBarcodeTrackingListener);
            }

            // Must run after RemoveListener, because the Java call needs this object's handle to
            // still be valid.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds this type to its Java class. All method ids above are resolved against this class
        /// and cached here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking", typeof (BarcodeTracking));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Tells the runtime which Java class to use as the base for nonvirtual calls on this
            // type.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer flag decides
        /// whether the wrapper takes over the given reference.
        /// </summary>
        internal BarcodeTracking (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSession;)V", "")]
        internal unsafe BarcodeTracking (NativeBarcodeTracking impl, BarcodeTrackingSession session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSession;)V";

            // A nonzero handle means the Java side already created this object and is activating
            // its managed peer. Creating another Java instance here would leave two Java objects
            // for one peer.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((impl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
                __args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
                // Starts creating the Java instance for the runtime type of this object, so the
                // Java constructor matching the signature is chosen.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The handle must be set before FinishCreateInstance. Java code running during
                // construction can then reach this peer instead of creating a second one.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Keeps both arguments reachable until the Java constructor has finished with
                // their handles.
                GC.KeepAlive (impl);
                GC.KeepAlive (session);
            }
        }

        /// <summary>
        /// Binding for the Kotlin companion object that holds the Java class's static members. Its
        /// instance methods mirror the static methods on the outer class.
        /// </summary>
        [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking$Companion", DoNotGenerateAcw=true)]
        internal sealed class Companion : Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking$Companion", typeof (Companion));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Same result as the outer static method, reached through the companion instance, so a
            /// nonvirtual instance call is used.
            /// </summary>
            [Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
            public unsafe global::Evsanix.DataCapture.Core.Source.CameraSettings CreateRecommendedCameraSettings ()
            {
                const string __id = "createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;";

                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraSettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register ("forDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", "")]
            public unsafe BarcodeTracking ForDataCaptureContext (global::Evsanix.DataCapture.Core.Capture.DataCaptureContext dataCaptureContext, BarcodeTrackingSettings settings)
            {
                const string __id = "forDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
                    __args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<BarcodeTracking>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive (dataCaptureContext);
                    GC.KeepAlive (settings);
                }
            }

            [Register ("fromJson", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;", "")]
            public unsafe BarcodeTracking FromJson (global::Evsanix.DataCapture.Core.Capture.DataCaptureContext dataCaptureContext, string jsonData)
            {
                const string __id = "fromJson.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;";
                // Java string local reference owned by this method and deleted in finally, as in
                // the outer FromJson.
                IntPtr native_jsonData = JNIEnv.NewString (jsonData);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
                    __args [1] = new JniArgumentValue (native_jsonData);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<BarcodeTracking>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (native_jsonData);
                    GC.KeepAlive (dataCaptureContext);
                }
            }
        }
    }
}
