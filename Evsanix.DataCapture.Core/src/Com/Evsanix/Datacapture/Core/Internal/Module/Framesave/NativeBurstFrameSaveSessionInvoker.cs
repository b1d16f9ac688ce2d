/*
 * Gives NativeBurstFrameSaveSession a concrete implementation for Java objects that have no
 * managed subclass. Each override calls the Java method of the same name, through its name and JNI
 * signature, using an InvokeAbstract call on this type's own member table, so the Java object's
 * implementation is the one that runs. Object arguments are passed as their handles, null as
 * IntPtr.Zero, and each is kept alive until the call returns. Object results are wrapped with
 * TransferLocalRef, and boolean results come straight back from the Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave
{
    /// <summary>
    /// It is registered under the same Java class name as its base; DoNotGenerateAcw means no Java
    /// callable wrapper class is produced for this type.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession", DoNotGenerateAcw=true)]
    internal class NativeBurstFrameSaveSessionInvoker : NativeBurstFrameSaveSession
    {
        /// <summary>
        /// This is the only constructor, so an instance always wraps a Java reference that already
        /// exists; transfer decides who owns that reference.
        /// </summary>
        public NativeBurstFrameSaveSessionInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {

        }


        /// <summary>
        /// A separate member table keyed to the invoker type, so ManagedPeerType, and with it
        /// ThresholdType, reports NativeBurstFrameSaveSessionInvoker rather than the base class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveSession", typeof (NativeBurstFrameSaveSessionInvoker));
        /// <summary>
        /// Overrides the base property, so that lookups made through JniPeerMembers use the
        /// invoker's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the invoker type taken from this type's own _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='isCollectingFrames' and count(parameter)=0]"
        public override unsafe bool IsCollectingFrames {
            // The Register attribute here points to the same handler getter as the base
            // declaration.
            [global::Android.Runtime.Register ("isCollectingFrames", "()Z", "GetIsCollectingFramesHandler")]
            get {
                // Calls the Java isCollectingFrames method with no arguments, using the Java
                // object's own implementation, and returns its boolean.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isCollectingFrames.()Z", this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
        [global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
        public override unsafe void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0)
        {
            // The try/finally makes sure GC.KeepAlive runs even when the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener becomes a Java null; otherwise the listener's JNI handle is
                // passed.
                __args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java addListenerAsync with the one argument and no result.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", this, __args);
            } finally {
                // Keeps the listener wrapper alive until Java has finished using its handle.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='addToContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
        [global::Android.Runtime.Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
        public override unsafe void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0)
        {
            // The same argument pattern as AddListenerAsync, used here for a context.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed as IntPtr.Zero, which Java receives as null.
                __args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java addToContext on this object.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("addToContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", this, __args);
            } finally {
                // Keeps the context wrapper reachable for the whole duration of the Java call.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='asFrameSaveSession' and count(parameter)=0]"
        [global::Android.Runtime.Register ("asFrameSaveSession", "()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;", "GetAsFrameSaveSessionHandler")]
        public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession AsFrameSaveSession ()
        {
            // Calls Java asFrameSaveSession and wraps the local reference it returns, taking
            // ownership of it; a null Java result comes back as null.
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (_members.InstanceMethods.InvokeAbstractObjectMethod ("asFrameSaveSession.()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='disable' and count(parameter)=0]"
        [global::Android.Runtime.Register ("disable", "()V", "GetDisableHandler")]
        public override unsafe void Disable ()
        {
            // Calls Java disable with no arguments.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("disable.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='empty' and count(parameter)=0]"
        [global::Android.Runtime.Register ("empty", "()Z", "GetEmptyHandler")]
        public override unsafe bool Empty ()
        {
            // Returns the boolean from Java empty.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod ("empty.()Z", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='enable' and count(parameter)=0]"
        [global::Android.Runtime.Register ("enable", "()V", "GetEnableHandler")]
        public override unsafe void Enable ()
        {
            // Calls Java enable with no arguments.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("enable.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='flushPendingTasks' and count(parameter)=0]"
        [global::Android.Runtime.Register ("flushPendingTasks", "()V", "GetFlushPendingTasksHandler")]
        public override unsafe void FlushPendingTasks ()
        {
            // Calls Java flushPendingTasks with no arguments.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("flushPendingTasks.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='removeFromContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
        [global::Android.Runtime.Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
        public override unsafe void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0)
        {
            // The mirror of AddToContext: the same marshalling, with a different Java method name.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java removeFromContext with the context handle, or with null.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("removeFromContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", this, __args);
            } finally {
                // Keeps the context wrapper alive until the call has returned.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='removeListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
        [global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
        public override unsafe void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0)
        {
            // The mirror of AddListenerAsync, sending the listener handle to removeListenerAsync.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java removeListenerAsync with the listener handle, or with null.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("removeListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", this, __args);
            } finally {
                // Keeps the listener wrapper reachable until Java has returned.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeBurstFrameSaveSession']/method[@name='save' and count(parameter)=0]"
        [global::Android.Runtime.Register ("save", "()V", "GetSaveHandler")]
        public override unsafe void Save ()
        {
            // Calls Java save with no arguments.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("save.()V", this, null);
        }
    }
}
