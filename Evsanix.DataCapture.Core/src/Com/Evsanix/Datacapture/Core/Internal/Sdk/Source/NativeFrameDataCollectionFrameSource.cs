/*
 * Presents a Java frame-source class to .NET as an abstract managed peer. Through it, code can
 * read the current and desired FrameSourceState, add and remove NativeFrameSourceListener objects,
 * set a repeat flag, get a NativeFrameSource view and request a state switch that returns a
 * NativeWrappedFuture. Calls run in two directions. The invoker subclass sends managed calls into
 * Java through method IDs that the shared _members table resolves and caches. The static n_*
 * callbacks, which the Get*Handler methods hand to the runtime, let Java reach the overrides of a
 * managed subclass. The static Create builds a Java instance from a
 * NativeSingleBitmapFrameDataCollection and wraps the reference it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source
{
    /// <summary>
    /// Register ties this type to the Java class by its JNI name. DoNotGenerateAcw=true means no
    /// Java wrapper is emitted for this type, so that Java class must already exist at run time.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource", DoNotGenerateAcw=true)]
    public abstract class NativeFrameDataCollectionFrameSource : global::Java.Lang.Object
    {
        /// <summary>
        /// A managed subclass supplies this value, and Java reaches it through n_GetCurrentState.
        /// For a Java object with no managed subclass, NativeFrameDataCollectionFrameSourceInvoker
        /// answers it by calling getCurrentState.
        /// </summary>
        public abstract global::Evsanix.DataCapture.Core.Source.FrameSourceState CurrentState {
            [global::Android.Runtime.Register ("getCurrentState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetCurrentStateHandler")] get;
        }

        /// <summary>
        /// Same two-way arrangement as CurrentState, bound to getDesiredState and
        /// n_GetDesiredState.
        /// </summary>
        public abstract global::Evsanix.DataCapture.Core.Source.FrameSourceState DesiredState {
            [global::Android.Runtime.Register ("getDesiredState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetDesiredStateHandler")] get;
        }

        /// <summary>
        /// The JNI signature ends in V, so the listener call returns nothing. Whatever work the
        /// Java side does for it gives no result back to the caller here.
        /// </summary>
        [global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
        public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0);

        /// <summary>
        /// Returns this object seen as the NativeFrameSource type named in the JNI signature.
        /// </summary>
        [global::Android.Runtime.Register ("asFrameSource", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;", "GetAsFrameSourceHandler")]
        public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource AsFrameSource ();

        [global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
        public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0);

        /// <summary>
        /// The (Z)V signature means one Java boolean in and nothing out.
        /// </summary>
        [global::Android.Runtime.Register ("setRepeatAsync", "(Z)V", "GetSetRepeatAsync_ZHandler")]
        public abstract void SetRepeatAsync (bool p0);

        /// <summary>
        /// The result is a NativeWrappedFuture, not a FrameSourceState, so the caller gets a handle
        /// to work that may still be pending.
        /// </summary>
        [global::Android.Runtime.Register ("switchToDesiredStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetSwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler")]
        public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToDesiredStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0);

        /// <summary>
        /// Gives the JNI class handle that _members resolved for this Java class. The new modifier
        /// hides the inherited class_ref, so lookups through this type use this class.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference. transfer says whether this peer takes ownership of the
        /// reference (TransferLocalRef) or only borrows it (DoNotTransfer).
        /// </summary>
        protected NativeFrameDataCollectionFrameSource (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// For managed subclasses. The base constructor is given IntPtr.Zero, so nothing is wrapped
        /// until the body creates a Java object.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe NativeFrameDataCollectionFrameSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the runtime built this peer for an existing Java
            // object. Returning here stops a second Java object from being created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Passing GetType() means that for a managed subclass the Java object is allocated as
            // that subclass's Java counterpart, not as this abstract class.
            var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle must be attached before FinishCreateInstance runs, because the Java
            // constructor may call back into managed code for this instance. TransferLocalRef lets
            // the peer take over the local reference.
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Holds the JNI callback for getCurrentState. It stays null until
        /// GetGetCurrentStateHandler first builds it, and is reused after that.
        /// </summary>
        static Delegate? cb_getCurrentState;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on CurrentState names this method. The runtime calls it when it
        /// binds native methods for a Java subclass. JNINativeWrapper.CreateDelegate wraps
        /// n_GetCurrentState so a managed exception is passed to Java instead of unwinding through
        /// JNI.
        /// </summary>
        static Delegate GetGetCurrentStateHandler ()
        {
            if (cb_getCurrentState == null)
                cb_getCurrentState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentState);
            return cb_getCurrentState;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for native__this without taking its
        /// reference, because the Java caller still owns it. It reads the override and returns a
        /// fresh local reference that the JNI caller then owns.
        /// </summary>
        static IntPtr n_GetCurrentState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.CurrentState);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the getDesiredState callback. It is built on first request, like
        /// cb_getCurrentState.
        /// </summary>
        static Delegate? cb_getDesiredState;
#pragma warning disable 0169
        static Delegate GetGetDesiredStateHandler ()
        {
            if (cb_getDesiredState == null)
                cb_getDesiredState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDesiredState);
            return cb_getDesiredState;
        }

        /// <summary>
        /// Java-to-managed path for getDesiredState. It resolves the peer, reads DesiredState and
        /// returns a new local reference to the result.
        /// </summary>
        static IntPtr n_GetDesiredState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.DesiredState);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the addListenerAsync callback built by the handler below.
        /// </summary>
        static Delegate? cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_;
#pragma warning disable 0169
        static Delegate GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler ()
        {
            if (cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ == null)
                cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_);
            return cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_;
        }

        /// <summary>
        /// The instance and the listener both arrive as references owned by the Java caller, so
        /// each is resolved with DoNotTransfer. GetObject gives back an existing peer for the
        /// listener or wraps it in a new one.
        /// </summary>
        static void n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.AddListenerAsync (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the asFrameSource callback.
        /// </summary>
        static Delegate? cb_asFrameSource;
#pragma warning disable 0169
        static Delegate GetAsFrameSourceHandler ()
        {
            if (cb_asFrameSource == null)
                cb_asFrameSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsFrameSource);
            return cb_asFrameSource;
        }

        /// <summary>
        /// Calls the managed AsFrameSource override and gives Java a new local reference to the
        /// object it returns.
        /// </summary>
        static IntPtr n_AsFrameSource (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.AsFrameSource ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeFrameDataCollectionFrameSource']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeSingleBitmapFrameDataCollection']]"
        [global::Android.Runtime.Register ("create", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource;", "")]
        public unsafe static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource? Create (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeSingleBitmapFrameDataCollection? frames)
        {
            // The key joins the Java method name with its JNI signature. _members uses it to
            // resolve the static method ID on first use and cache it for later calls.
            const string __id = "create.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource;";
            try {
                // One argument slot on the stack, so the call allocates no array on the heap.
                var __args = stackalloc JniArgumentValue[1];
                // A null frames is sent as a null Java reference; what create does with it is up
                // to the Java side.
                __args [0] = new JniArgumentValue ((frames == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frames).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // TransferLocalRef makes the wrapper own the returned local reference. A null Java
                // result becomes null here, which is why the return type is nullable. An object of
                // the abstract class with no managed subclass is wrapped by the invoker type.
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps frames reachable until the Java call returns. Its Java reference was
                // copied into __args as a raw handle, which the collector cannot track.
                global::System.GC.KeepAlive (frames);
            }
        }


        /// <summary>
        /// Caches the removeListenerAsync callback.
        /// </summary>
        static Delegate? cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_;
#pragma warning disable 0169
        static Delegate GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler ()
        {
            if (cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ == null)
                cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_);
            return cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_;
        }

        /// <summary>
        /// Mirrors the add path. The Java-owned references to the instance and the listener are
        /// resolved without taking them over, and the managed override receives them.
        /// </summary>
        static void n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveListenerAsync (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the setRepeatAsync callback.
        /// </summary>
        static Delegate? cb_setRepeatAsync_Z;
#pragma warning disable 0169
        static Delegate GetSetRepeatAsync_ZHandler ()
        {
            if (cb_setRepeatAsync_Z == null)
                cb_setRepeatAsync_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRepeatAsync_Z);
            return cb_setRepeatAsync_Z;
        }

        /// <summary>
        /// The boolean comes as a plain value, so no reference has to be resolved for it.
        /// </summary>
        static void n_SetRepeatAsync_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRepeatAsync (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Caches the switchToDesiredStateAsyncAndroid callback.
        /// </summary>
        static Delegate? cb_switchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
#pragma warning disable 0169
        static Delegate GetSwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler ()
        {
            if (cb_switchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_ == null)
                cb_switchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_);
            return cb_switchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
        }

        /// <summary>
        /// Resolves the requested state from its Java reference and calls the managed override. It
        /// then returns a new local reference to the NativeWrappedFuture.
        /// </summary>
        static IntPtr n_SwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeFrameDataCollectionFrameSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.FrameSourceState p0 = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SwitchToDesiredStateAsyncAndroid (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// The table of class and method IDs for this Java class. It backs class_ref,
        /// JniPeerMembers, ThresholdClass, the default constructor and Create; the class name
        /// string must match the Java type exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource", typeof (NativeFrameDataCollectionFrameSource));
    }

    /// <summary>
    /// The concrete class used to wrap Java objects of the abstract class that have no managed
    /// subclass. Each abstract member is filled in by calling the Java method through JNI.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource", DoNotGenerateAcw=true)]
    internal class NativeFrameDataCollectionFrameSourceInvoker : NativeFrameDataCollectionFrameSource {
        /// <summary>
        /// Only wraps an existing handle; it never creates a Java object.
        /// </summary>
        public NativeFrameDataCollectionFrameSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// A separate table bound to the invoker type, so ManagedPeerType reports this class while
        /// the Java class stays the same.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeFrameDataCollectionFrameSource", typeof (NativeFrameDataCollectionFrameSourceInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// InvokeAbstractObjectMethod makes a virtual call, so the Java object's own
        /// getCurrentState runs. The returned local reference is taken over by the wrapper.
        /// </summary>
        public override unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState CurrentState {
            [global::Android.Runtime.Register ("getCurrentState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetCurrentStateHandler")] get {
                const string __id = "getCurrentState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Same pattern as CurrentState, against getDesiredState.
        /// </summary>
        public override unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState DesiredState {
            [global::Android.Runtime.Register ("getDesiredState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetDesiredStateHandler")] get {
                const string __id = "getDesiredState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
        public override unsafe void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0)
        {
            const string __id = "addListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V";
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener alive until the Java call has used its handle.
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.Register ("asFrameSource", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;", "GetAsFrameSourceHandler")]
        public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource AsFrameSource ()
        {
            const string __id = "asFrameSource.()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        [global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
        public override unsafe void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0)
        {
            const string __id = "removeListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V";
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        [global::Android.Runtime.Register ("setRepeatAsync", "(Z)V", "GetSetRepeatAsync_ZHandler")]
        public override unsafe void SetRepeatAsync (bool p0)
        {
            const string __id = "setRepeatAsync.(Z)V";
            var __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        [global::Android.Runtime.Register ("switchToDesiredStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetSwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler")]
        public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToDesiredStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0)
        {
            const string __id = "switchToDesiredStateAsyncAndroid.(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;";
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

    }
}
