/*
 * Wraps a Java collection of NativeFrameData items that is read by count and position: Size gives
 * the count and Get returns the item at an index. The static Create builds such a collection from
 * a NativeBitmapInfo. NativeFrameDataCollectionFrameSource.Create then takes that collection as
 * its input. A managed subclass that overrides Size and Get is reached from Java through n_GetSize
 * and n_Get_I. A Java object with no managed subclass is wrapped by
 * NativeSingleBitmapFrameDataCollectionInvoker, which forwards both members to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Data;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source
{
    /// <summary>
    /// Binds this type to the Java class of the same JNI name; no Java wrapper is emitted for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection", DoNotGenerateAcw=true)]
    public abstract class NativeSingleBitmapFrameDataCollection : global::Java.Lang.Object {
        /// <summary>
        /// Implemented by a managed subclass or, for plain Java objects, by the invoker calling
        /// getSize.
        /// </summary>
        public abstract int Size {
            [global::Android.Runtime.Register ("getSize", "()I", "GetGetSizeHandler")] get;
        }

        /// <summary>
        /// The index is passed unchanged to the implementation; nothing here checks it against
        /// Size.
        /// </summary>
        [global::Android.Runtime.Register ("get", "(I)Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;", "GetGet_IHandler")]
        public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData Get (int p0);

        /// <summary>
        /// JNI class handle from _members; new hides the inherited class_ref.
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
        /// Wraps an existing Java reference, with ownership as given by transfer.
        /// </summary>
        protected NativeSingleBitmapFrameDataCollection (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe NativeSingleBitmapFrameDataCollection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already set when the runtime built this peer for an existing Java object; creating
            // another object would replace it.
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            // Uses the runtime type, so a subclass is allocated as its own Java counterpart.
            var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle is attached before the Java constructor runs, so callbacks made during
            // construction find this peer.
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Caches the getSize callback, built on first request.
        /// </summary>
        static Delegate? cb_getSize;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on Size. It wraps n_GetSize so that managed exceptions
        /// are passed to Java.
        /// </summary>
        static Delegate GetGetSizeHandler ()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
            return cb_getSize;
        }

        /// <summary>
        /// Resolves the Java-owned instance reference without taking it and returns the override's
        /// int directly; no reference is needed for a primitive.
        /// </summary>
        static int n_GetSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeSingleBitmapFrameDataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Size;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeSingleBitmapFrameDataCollection']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeBitmapInfo']]"
        [global::Android.Runtime.Register ("create", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection;", "")]
        public unsafe static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeSingleBitmapFrameDataCollection? Create (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapInfo? bitmapInfo)
        {
            // Method name plus JNI signature, used as the key for the cached static method ID.
            const string __id = "create.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection;";
            try {
                var __args = stackalloc JniArgumentValue[1];
                // A null bitmapInfo is sent as a null Java reference.
                __args [0] = new JniArgumentValue ((bitmapInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapInfo).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Takes ownership of the returned local reference; a null Java result comes back
                // as null.
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeSingleBitmapFrameDataCollection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps bitmapInfo alive while Java uses the raw handle copied into __args.
                global::System.GC.KeepAlive (bitmapInfo);
            }
        }


        /// <summary>
        /// Caches the get callback.
        /// </summary>
        static Delegate? cb_get_I;
#pragma warning disable 0169
        static Delegate GetGet_IHandler ()
        {
            if (cb_get_I == null)
                cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
            return cb_get_I;
        }

        /// <summary>
        /// Java-to-managed path for get. The int index is passed straight to the override, and the
        /// item comes back as a new local reference.
        /// </summary>
        static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeSingleBitmapFrameDataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Get (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method-ID table for this Java class, shared by class_ref, the constructor and Create.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection", typeof (NativeSingleBitmapFrameDataCollection));
    }

    /// <summary>
    /// Wraps Java instances that have no managed subclass and forwards Size and Get to Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection", DoNotGenerateAcw=true)]
    internal class NativeSingleBitmapFrameDataCollectionInvoker : NativeSingleBitmapFrameDataCollection {
        /// <summary>
        /// Only wraps an existing handle.
        /// </summary>
        public NativeSingleBitmapFrameDataCollectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Bound to the invoker type, so ManagedPeerType reports the invoker.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeSingleBitmapFrameDataCollection", typeof (NativeSingleBitmapFrameDataCollectionInvoker));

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

        public override unsafe int Size {
            [global::Android.Runtime.Register ("getSize", "()I", "GetGetSizeHandler")] get {
                const string __id = "getSize.()I";
                // A virtual JNI call to getSize; the int is returned as it is.
                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                return __rm;
            }
        }

        [global::Android.Runtime.Register ("get", "(I)Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;", "GetGet_IHandler")]
        public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData Get (int p0)
        {
            const string __id = "get.(I)Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;";
            var __args = stackalloc JniArgumentValue[1];
            // The index goes by value; any range check is left to the Java implementation.
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            // Unlike the other object getters here, this one has no null-forgiving operator, so a
            // null Java result comes back as null.
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
