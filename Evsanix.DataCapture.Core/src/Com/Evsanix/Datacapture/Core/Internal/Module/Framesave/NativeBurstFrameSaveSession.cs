/*
 * Exposes the Java class NativeBurstFrameSaveSession to .NET as an abstract peer type, so that
 * calls can go both ways across JNI. Each abstract member has a cached delegate, a handler getter
 * and a static n_ callback. When Java invokes a registered method on a managed subclass, the
 * callback finds the managed peer for the Java handle, wraps any object argument and forwards the
 * call to the C# override. The static Create call goes the other way: it passes a configuration
 * handle to the Java factory and wraps the reference that comes back. All JNI lookups here go
 * through the single _members table, which is keyed by the Java class name.
 * NativeBurstFrameSaveSessionInvoker supplies concrete overrides that call the Java methods
 * directly.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']"
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession", DoNotGenerateAcw=true)]
    public abstract class NativeBurstFrameSaveSession : global::Java.Lang.Object {


        /// <summary>
        /// Returns the JNI class handle held by the shared member table; this is the same value
        /// that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands _members to the Java.Lang.Object base, so that method lookups made through the
        /// base resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base class the Java class handle that this binding level stands for;
        /// ThresholdType gives the matching managed type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // ManagedPeerType is the type passed to XAPeerMembers below, so here it is
            // NativeBurstFrameSaveSession itself.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this peer takes over the
        /// JNI reference it is given or leaves it with the caller.
        /// </summary>
        protected NativeBurstFrameSaveSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Created once for the type and shared by every member and callback in this class; it ties
        /// the Java class name to this managed type.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession", typeof (NativeBurstFrameSaveSession));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/constructor[@name='NativeBurstFrameSaveSession' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe NativeBurstFrameSaveSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this instance, so creating
            // a second one would orphan it; the constructor returns early in that case.
            if (Handle != IntPtr.Zero)
                return;

            // "()V" is the JNI signature of the Java no-argument constructor that this constructor
            // mirrors.
            const string __id = "()V";
            // GetType() is passed instead of the base type, so that a managed subclass gets its
            // own Java counterpart rather than a plain instance of this class.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // Takes over the local reference returned by the start step; this must happen before
            // FinishCreateInstance, so that the peer already owns its handle when the Java
            // constructor runs.
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated in the start step, which completes
            // the two-phase creation.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Holds the delegate for the isCollectingFrames callback; it stays null until the handler
        /// getter is first called and is then reused.
        /// </summary>
        static Delegate cb_isCollectingFrames;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the IsCollectingFrames getter names this method, and that is
        /// how the runtime finds it when it binds the Java method to managed code.
        /// </summary>
        static Delegate GetIsCollectingFramesHandler ()
        {
            // The delegate is built only once; JNINativeWrapper.CreateDelegate wraps
            // n_IsCollectingFrames so that it can be called from Java.
            if (cb_isCollectingFrames == null)
                cb_isCollectingFrames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCollectingFrames);
            return cb_isCollectingFrames;
        }

        /// <summary>
        /// Entry point from Java: it looks up the existing managed peer for native__this with
        /// DoNotTransfer, because the JNI reference belongs to the caller, and returns the
        /// subclass's property value as the Java boolean.
        /// </summary>
        static bool n_IsCollectingFrames (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsCollectingFrames;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='isCollectingFrames' and count(parameter)=0]"
        public abstract bool IsCollectingFrames {
            [Register ("isCollectingFrames", "()Z", "GetIsCollectingFramesHandler")]
            get;
        }

        /// <summary>
        /// Caches the delegate for the addListenerAsync callback; it is filled on first use by the
        /// getter below.
        /// </summary>
        static Delegate cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on AddListenerAsync; it returns the delegate the runtime
        /// registers for that Java method.
        /// </summary>
        static Delegate GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler ()
        {
            if (cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ == null)
                cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_);
            return cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
        }

        /// <summary>
        /// Resolves both the session peer and the listener argument without taking ownership of
        /// either reference, then calls the override; a zero native_p0 reaches the override as
        /// null.
        /// </summary>
        static void n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddListenerAsync (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
        [Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
        public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0);

        /// <summary>
        /// Caches the delegate for the addToContext callback; it is built on the first request.
        /// </summary>
        static Delegate cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on AddToContext names this getter, which lets the runtime bind
        /// the Java method to n_AddToContext.
        /// </summary>
        static Delegate GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler ()
        {
            if (cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ == null)
                cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_);
            return cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
        }

        /// <summary>
        /// Wraps the context handle as NativeDataCaptureContext with DoNotTransfer, so the caller's
        /// reference is not released here, and passes it to the override.
        /// </summary>
        static void n_AddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddToContext (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='addToContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
        [Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
        public abstract void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0);

        /// <summary>
        /// Caches the delegate for the asFrameSaveSession callback.
        /// </summary>
        static Delegate cb_asFrameSaveSession;
#pragma warning disable 0169
        /// <summary>
        /// Builds the asFrameSaveSession delegate on the first call and returns the cached copy
        /// after that.
        /// </summary>
        static Delegate GetAsFrameSaveSessionHandler ()
        {
            if (cb_asFrameSaveSession == null)
                cb_asFrameSaveSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsFrameSaveSession);
            return cb_asFrameSaveSession;
        }

        /// <summary>
        /// Unlike the void callbacks, this one must hand an object back to Java, so the managed
        /// result is turned into a JNI handle for the caller.
        /// </summary>
        static IntPtr n_AsFrameSaveSession (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a new local reference; Java receives it as the method's
            // return value.
            return JNIEnv.ToLocalJniHandle (__this.AsFrameSaveSession ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='asFrameSaveSession' and count(parameter)=0]"
        [Register ("asFrameSaveSession", "()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;", "GetAsFrameSaveSessionHandler")]
        public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession AsFrameSaveSession ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeBurstFrameSaveConfiguration']]"
        [Register ("create", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveConfiguration;)Lcom/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession;", "")]
        public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession Create (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveConfiguration configuration)
        {
            // The try/finally makes sure the KeepAlive below runs even when the Java call throws.
            try {
                // One slot on the stack, for the single configuration argument of the Java static
                // method.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null configuration is sent to Java as IntPtr.Zero, which is a Java null;
                // otherwise the peer's handle is sent.
                __args [0] = new JniArgumentValue ((object) configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
                // The key joins the Java method name and its JNI signature; the factory is static,
                // so no instance handle is involved.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveConfiguration;)Lcom/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession;", __args);
                // TransferLocalRef gives the returned local reference to the wrapper, so it is
                // released once it has been wrapped or adopted.
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the configuration wrapper reachable until the Java call has returned,
                // because only its raw handle was passed and nothing else holds it.
                GC.KeepAlive (configuration);
            }
        }

        /// <summary>
        /// Caches the delegate for the disable callback, which takes no arguments and returns
        /// nothing.
        /// </summary>
        static Delegate cb_disable;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Disable names this getter.
        /// </summary>
        static Delegate GetDisableHandler ()
        {
            if (cb_disable == null)
                cb_disable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disable);
            return cb_disable;
        }

        /// <summary>
        /// Finds the peer for native__this and calls its Disable override; there is no argument or
        /// result to marshal.
        /// </summary>
        static void n_Disable (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Disable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='disable' and count(parameter)=0]"
        [Register ("disable", "()V", "GetDisableHandler")]
        public abstract void Disable ();

        /// <summary>
        /// Caches the delegate for the empty callback, which returns a Java boolean.
        /// </summary>
        static Delegate cb_empty;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_Empty once; the Register attribute on Empty names this getter.
        /// </summary>
        static Delegate GetEmptyHandler ()
        {
            if (cb_empty == null)
                cb_empty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Empty);
            return cb_empty;
        }

        /// <summary>
        /// Forwards to the subclass's Empty and returns its bool result directly as the JNI
        /// boolean.
        /// </summary>
        static bool n_Empty (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Empty ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='empty' and count(parameter)=0]"
        [Register ("empty", "()Z", "GetEmptyHandler")]
        public abstract bool Empty ();

        /// <summary>
        /// Caches the delegate for the enable callback.
        /// </summary>
        static Delegate cb_enable;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Enable names this getter; it creates the delegate on first
        /// use.
        /// </summary>
        static Delegate GetEnableHandler ()
        {
            if (cb_enable == null)
                cb_enable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enable);
            return cb_enable;
        }

        /// <summary>
        /// Forwards the Java enable call to the managed Enable override of the resolved peer.
        /// </summary>
        static void n_Enable (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Enable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='enable' and count(parameter)=0]"
        [Register ("enable", "()V", "GetEnableHandler")]
        public abstract void Enable ();

        /// <summary>
        /// Caches the delegate for the flushPendingTasks callback.
        /// </summary>
        static Delegate cb_flushPendingTasks;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on FlushPendingTasks names this getter.
        /// </summary>
        static Delegate GetFlushPendingTasksHandler ()
        {
            if (cb_flushPendingTasks == null)
                cb_flushPendingTasks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FlushPendingTasks);
            return cb_flushPendingTasks;
        }

        /// <summary>
        /// Resolves the peer without taking ownership of its reference and calls FlushPendingTasks.
        /// </summary>
        static void n_FlushPendingTasks (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FlushPendingTasks ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='flushPendingTasks' and count(parameter)=0]"
        [Register ("flushPendingTasks", "()V", "GetFlushPendingTasksHandler")]
        public abstract void FlushPendingTasks ();

        /// <summary>
        /// Caches the delegate for the removeFromContext callback; it is the counterpart of the
        /// addToContext one above.
        /// </summary>
        static Delegate cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on RemoveFromContext names this getter.
        /// </summary>
        static Delegate GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler ()
        {
            if (cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ == null)
                cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_);
            return cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
        }

        /// <summary>
        /// Wraps the context argument the same way as n_AddToContext does, then calls
        /// RemoveFromContext.
        /// </summary>
        static void n_RemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveFromContext (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='removeFromContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
        [Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
        public abstract void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0);

        /// <summary>
        /// Caches the delegate for the removeListenerAsync callback; it is the counterpart of the
        /// addListenerAsync one.
        /// </summary>
        static Delegate cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on RemoveListenerAsync names this getter.
        /// </summary>
        static Delegate GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler ()
        {
            if (cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ == null)
                cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_);
            return cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
        }

        /// <summary>
        /// Wraps the listener argument without taking ownership and passes it to
        /// RemoveListenerAsync; a zero handle arrives as null.
        /// </summary>
        static void n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveListenerAsync (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='removeListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
        [Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
        public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0);

        /// <summary>
        /// Caches the delegate for the save callback.
        /// </summary>
        static Delegate cb_save;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Save names this getter, which builds the delegate on its first
        /// call.
        /// </summary>
        static Delegate GetSaveHandler ()
        {
            if (cb_save == null)
                cb_save = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Save);
            return cb_save;
        }

        /// <summary>
        /// Forwards the Java save call to the managed Save override of the resolved peer.
        /// </summary>
        static void n_Save (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeBurstFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Save ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='save' and count(parameter)=0]"
        [Register ("save", "()V", "GetSaveHandler")]
        public abstract void Save ();

    }
}
