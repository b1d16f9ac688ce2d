/*
 * Connects a Java abstract session class to .NET in both directions, so that session state (a
 * frame sequence value, a last processed frame id, three barcode lists, a per-barcode count, a
 * JSON string) and three actions can cross the JNI boundary. Java calls reach a managed subclass
 * through the handler methods named in each Register attribute. Each handler builds and caches a
 * delegate to an n_ method, which looks up the managed peer from the Java reference, forwards to
 * the abstract member and turns lists and strings into new JNI local references. Managed calls on
 * an object that exists only in Java go through the invoker instead. The invoker looks up each
 * Java method ID once, caches it in a static field and calls the Java method on the wrapped
 * handle. Both classes register the same Java class name, and the invoker resolves every method
 * against the base class's class_ref.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']"
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession", DoNotGenerateAcw=true)]
    public abstract class NativeBarcodeSelectionSession : global::Java.Lang.Object {
        /// <summary>
        /// Peer member table keyed by the Java class name and this managed type. It supplies the
        /// JNI class handle behind class_ref, the managed peer type reported by ThresholdType, and
        /// the StartCreateInstance and FinishCreateInstance calls used by the public constructor.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession", typeof (NativeBarcodeSelectionSession));

        /// <summary>
        /// JNI handle of the Java class, read from the peer table on each access. The invoker
        /// passes it to every GetMethodID lookup, so methods are resolved against this declaring
        /// class even when the wrapped object's runtime class is a Java subclass.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this class's peer table for JNI member access. The invoker overrides
        /// it with its own table, so each managed type reports the table built for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this class's JNI handle and managed type to the
        /// runtime as the level at which this binding declares its members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base class whether this peer takes
        /// over the given reference or leaves it with the caller.
        /// </summary>
        protected NativeBarcodeSelectionSession(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/constructor[@name='NativeBarcodeSelectionSession' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe NativeBarcodeSelectionSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already attached when the runtime builds this peer for a Java object
            // that already exists, for instance one created from Java. Returning here avoids
            // creating a second Java instance for the same peer.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Creation runs in three ordered steps: allocate the Java object for this peer's
            // runtime type, bind its handle to this peer, then run the no-argument Java
            // constructor named by ()V. Binding before the constructor runs lets any Java code
            // executed during construction call back into this managed peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            // TransferLocalRef hands the creation step's local reference to this peer. The peer
            // then keeps its own reference, so the Java object outlives the current JNI frame.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// The JNI signature ()J marks the Java getter as returning a 64-bit long. A managed
        /// subclass supplies the value, and Java calls reach that override through the handler
        /// named in the attribute.
        /// </summary>
        public abstract long FrameSeqIdAndroid {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getFrameSeqIdAndroid' and count(parameter)=0]"
            [Register ("getFrameSeqIdAndroid", "()J", "GetGetFrameSeqIdAndroidHandler")]
            get;
        }

        public abstract int LastProcessedFrameId {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getLastProcessedFrameId' and count(parameter)=0]"
            [Register ("getLastProcessedFrameId", "()I", "GetGetLastProcessedFrameIdHandler")]
            get;
        }

        /// <summary>
        /// The three list properties share the signature ()Ljava/util/ArrayList;, so the Java
        /// getters declare a concrete ArrayList return type. The n_ callbacks below turn a managed
        /// IList into that ArrayList, and the invoker turns the ArrayList back into an IList.
        /// </summary>
        public abstract global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> NewlySelectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getNewlySelectedBarcodes' and count(parameter)=0]"
            [Register ("getNewlySelectedBarcodes", "()Ljava/util/ArrayList;", "GetGetNewlySelectedBarcodesHandler")]
            get;
        }

        public abstract global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> NewlyUnselectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getNewlyUnselectedBarcodes' and count(parameter)=0]"
            [Register ("getNewlyUnselectedBarcodes", "()Ljava/util/ArrayList;", "GetGetNewlyUnselectedBarcodesHandler")]
            get;
        }

        public abstract global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> SelectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getSelectedBarcodes' and count(parameter)=0]"
            [Register ("getSelectedBarcodes", "()Ljava/util/ArrayList;", "GetGetSelectedBarcodesHandler")]
            get;
        }

        /// <summary>
        /// Delegate cache for the Java-to-managed path. The runtime asks the handler named in the
        /// Register attribute for the delegate; it is built on the first request and the same
        /// instance is returned afterwards.
        /// </summary>
        static Delegate cb_getFrameSeqIdAndroid;
#pragma warning disable 0169
        /// <summary>
        /// JNINativeWrapper.CreateDelegate wraps n_GetFrameSeqIdAndroid so that a managed exception
        /// thrown inside the callback goes through the runtime's exception handling instead of
        /// escaping raw into native code.
        /// </summary>
        static Delegate GetGetFrameSeqIdAndroidHandler ()
        {
            if (cb_getFrameSeqIdAndroid == null)
                cb_getFrameSeqIdAndroid = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, long>) n_GetFrameSeqIdAndroid);
            return cb_getFrameSeqIdAndroid;
        }

        /// <summary>
        /// Entry point for the Java call: jnienv is the JNI environment and native__this is the
        /// Java receiver. The peer lookup uses DoNotTransfer because the reference belongs to the
        /// calling JNI frame. The long goes back to Java unchanged.
        /// </summary>
        static long n_GetFrameSeqIdAndroid (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FrameSeqIdAndroid;
        }
#pragma warning restore 0169

        static Delegate cb_getLastProcessedFrameId;
#pragma warning disable 0169
        static Delegate GetGetLastProcessedFrameIdHandler ()
        {
            if (cb_getLastProcessedFrameId == null)
                cb_getLastProcessedFrameId = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, int>) n_GetLastProcessedFrameId);
            return cb_getLastProcessedFrameId;
        }

        /// <summary>
        /// Same lookup-and-forward pattern as the frame sequence callback, returning the managed
        /// override's int to Java.
        /// </summary>
        static int n_GetLastProcessedFrameId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastProcessedFrameId;
        }
#pragma warning restore 0169

        static Delegate cb_getNewlySelectedBarcodes;
#pragma warning disable 0169
        static Delegate GetGetNewlySelectedBarcodesHandler ()
        {
            if (cb_getNewlySelectedBarcodes == null)
                cb_getNewlySelectedBarcodes = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr>) n_GetNewlySelectedBarcodes);
            return cb_getNewlySelectedBarcodes;
        }

        /// <summary>
        /// ToLocalJniHandle turns the list returned by the managed override into a new Java local
        /// reference. Java receives that reference as the ArrayList result of
        /// getNewlySelectedBarcodes, and the JNI frame owns it once the callback returns.
        /// </summary>
        static IntPtr n_GetNewlySelectedBarcodes (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.ToLocalJniHandle (__this.NewlySelectedBarcodes);
        }
#pragma warning restore 0169

        static Delegate cb_getNewlyUnselectedBarcodes;
#pragma warning disable 0169
        static Delegate GetGetNewlyUnselectedBarcodesHandler ()
        {
            if (cb_getNewlyUnselectedBarcodes == null)
                cb_getNewlyUnselectedBarcodes = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr>) n_GetNewlyUnselectedBarcodes);
            return cb_getNewlyUnselectedBarcodes;
        }

        /// <summary>
        /// Mirrors n_GetNewlySelectedBarcodes for the unselected list, using the same conversion to
        /// a local reference.
        /// </summary>
        static IntPtr n_GetNewlyUnselectedBarcodes (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.ToLocalJniHandle (__this.NewlyUnselectedBarcodes);
        }
#pragma warning restore 0169

        static Delegate cb_getSelectedBarcodes;
#pragma warning disable 0169
        static Delegate GetGetSelectedBarcodesHandler ()
        {
            if (cb_getSelectedBarcodes == null)
                cb_getSelectedBarcodes = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr>) n_GetSelectedBarcodes);
            return cb_getSelectedBarcodes;
        }

        /// <summary>
        /// Same conversion for the full selected list; each Java call reads the managed property
        /// afresh.
        /// </summary>
        static IntPtr n_GetSelectedBarcodes (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.ToLocalJniHandle (__this.SelectedBarcodes);
        }
#pragma warning restore 0169

        /// <summary>
        /// clearSession returns nothing (JNI signature ()V), so this cache holds an Action rather
        /// than a Func.
        /// </summary>
        static Delegate cb_clearSession;
#pragma warning disable 0169
        static Delegate GetClearSessionHandler ()
        {
            if (cb_clearSession == null)
                cb_clearSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSession);
            return cb_clearSession;
        }

        /// <summary>
        /// Forwards a Java clearSession call to the managed override; there is no result to
        /// convert.
        /// </summary>
        static void n_ClearSession (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearSession ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='clearSession' and count(parameter)=0]"
        [Register ("clearSession", "()V", "GetClearSessionHandler")]
        public abstract void ClearSession ();

        /// <summary>
        /// Unlike the other members, getCount takes an argument. Its handler name and cache field
        /// carry the mangled JNI parameter type, which keeps them distinct from any other getCount
        /// overload.
        /// </summary>
        [global::Android.Runtime.Register ("getCount", "(Lcom/evsanix/datacapture/barcode/internal/sdk/data/NativeBarcode;)I", "GetGetCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_Handler")]
        public abstract int GetCount (global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode p0);

        static Delegate cb_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_;
#pragma warning disable 0169
        static Delegate GetGetCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_Handler ()
        {
            if (cb_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_ == null)
                cb_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_ = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr, int>) n_GetCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_);
            return cb_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_;
        }

        /// <summary>
        /// native_p0 is the JNI reference to the barcode argument. Both the receiver and the
        /// argument become managed peers without this method taking over either reference, since
        /// the Java caller still owns them.
        /// </summary>
        static int n_GetCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This GetObject overload takes no JNI environment and resolves p0 the same way the
            // receiver is resolved, reusing an existing managed peer for that Java object when
            // there is one.
            global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.GetCount (p0);
            return __ret;
        }
#pragma warning restore 0169

        static Delegate cb_selectAllUnselectedBarcodes;
#pragma warning disable 0169
        static Delegate GetSelectAllUnselectedBarcodesHandler ()
        {
            if (cb_selectAllUnselectedBarcodes == null)
                cb_selectAllUnselectedBarcodes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SelectAllUnselectedBarcodes);
            return cb_selectAllUnselectedBarcodes;
        }

        /// <summary>
        /// Forwards selectAllUnselectedBarcodes to the managed override; like clearSession it
        /// passes nothing back to Java.
        /// </summary>
        static void n_SelectAllUnselectedBarcodes (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SelectAllUnselectedBarcodes ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='selectAllUnselectedBarcodes' and count(parameter)=0]"
        [Register ("selectAllUnselectedBarcodes", "()V", "GetSelectAllUnselectedBarcodesHandler")]
        public abstract void SelectAllUnselectedBarcodes ();

        static Delegate cb_toJson;
#pragma warning disable 0169
        static Delegate GetToJsonHandler ()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr>) n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// The managed override returns a .NET string; Java expects a java.lang.String reference
        /// for toJson.
        /// </summary>
        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewString builds a Java string from the managed result and returns a local
            // reference to it as the method's result.
            return JNIEnv.NewString (__this.ToJson ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='toJson' and count(parameter)=0]"
        [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public abstract string ToJson ();
    }

    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession", DoNotGenerateAcw=true)]
    internal class NativeBarcodeSelectionSessionInvoker : NativeBarcodeSelectionSession {

        /// <summary>
        /// Used when a Java object of this abstract type reaches managed code and no managed
        /// subclass is registered for its actual Java class.
        /// </summary>
        public NativeBarcodeSelectionSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// A separate peer table keyed by the invoker type, with the same Java class name as the
        /// base. Method lookups still go through the base's class_ref.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession", typeof (NativeBarcodeSelectionSessionInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Method ID cache: IntPtr.Zero means the ID has not been looked up yet. After the first
        /// call the ID returned by GetMethodID is reused, which JNI permits because a method ID
        /// stays valid while its class is loaded.
        /// </summary>
        static IntPtr id_getFrameSeqIdAndroid;
        public override unsafe long FrameSeqIdAndroid {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getFrameSeqIdAndroid' and count(parameter)=0]"
            [Register ("getFrameSeqIdAndroid", "()J", "GetGetFrameSeqIdAndroidHandler")]
            get {
                if (id_getFrameSeqIdAndroid == IntPtr.Zero)
                    id_getFrameSeqIdAndroid = JNIEnv.GetMethodID (class_ref, "getFrameSeqIdAndroid", "()J");
                // CallLongMethod performs a virtual Java call on this peer's handle, so an
                // override in the wrapped object's actual Java class is the one that runs.
                return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getFrameSeqIdAndroid);
            }
        }

        static IntPtr id_getLastProcessedFrameId;
        public override unsafe int LastProcessedFrameId {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getLastProcessedFrameId' and count(parameter)=0]"
            [Register ("getLastProcessedFrameId", "()I", "GetGetLastProcessedFrameIdHandler")]
            get {
                if (id_getLastProcessedFrameId == IntPtr.Zero)
                    id_getLastProcessedFrameId = JNIEnv.GetMethodID (class_ref, "getLastProcessedFrameId", "()I");
                // Same cached lookup with signature ()I, followed by a virtual call that returns a
                // 32-bit int.
                return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLastProcessedFrameId);
            }
        }

        static IntPtr id_getNewlySelectedBarcodes;
        public override unsafe global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> NewlySelectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getNewlySelectedBarcodes' and count(parameter)=0]"
            [Register ("getNewlySelectedBarcodes", "()Ljava/util/ArrayList;", "GetGetNewlySelectedBarcodesHandler")]
            get {
                if (id_getNewlySelectedBarcodes == IntPtr.Zero)
                    id_getNewlySelectedBarcodes = JNIEnv.GetMethodID (class_ref, "getNewlySelectedBarcodes", "()Ljava/util/ArrayList;");
                // CallObjectMethod returns a local reference to the ArrayList. FromJniHandle with
                // TransferLocalRef wraps it as a JavaList that takes over that reference. Each
                // read of the property calls Java again and wraps the list it returns at that
                // moment.
                return global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNewlySelectedBarcodes), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getNewlyUnselectedBarcodes;
        public override unsafe global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> NewlyUnselectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getNewlyUnselectedBarcodes' and count(parameter)=0]"
            [Register ("getNewlyUnselectedBarcodes", "()Ljava/util/ArrayList;", "GetGetNewlyUnselectedBarcodesHandler")]
            get {
                if (id_getNewlyUnselectedBarcodes == IntPtr.Zero)
                    id_getNewlyUnselectedBarcodes = JNIEnv.GetMethodID (class_ref, "getNewlyUnselectedBarcodes", "()Ljava/util/ArrayList;");
                // Same lookup, call and wrapping as NewlySelectedBarcodes, for
                // getNewlyUnselectedBarcodes.
                return global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getNewlyUnselectedBarcodes), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getSelectedBarcodes;
        public override unsafe global::System.Collections.Generic.IList<Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode> SelectedBarcodes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getSelectedBarcodes' and count(parameter)=0]"
            [Register ("getSelectedBarcodes", "()Ljava/util/ArrayList;", "GetGetSelectedBarcodesHandler")]
            get {
                if (id_getSelectedBarcodes == IntPtr.Zero)
                    id_getSelectedBarcodes = JNIEnv.GetMethodID (class_ref, "getSelectedBarcodes", "()Ljava/util/ArrayList;");
                // Same pattern for getSelectedBarcodes; the property makes a fresh Java call on
                // every read.
                return global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectedBarcodes), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_clearSession;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='clearSession' and count(parameter)=0]"
        [Register ("clearSession", "()V", "GetClearSessionHandler")]
        public override unsafe void ClearSession ()
        {
            // The cached ID is resolved once per process, against class_ref, with the exact name
            // and signature the Java class declares.
            if (id_clearSession == IntPtr.Zero)
                id_clearSession = JNIEnv.GetMethodID (class_ref, "clearSession", "()V");
            // Void virtual call; any effect of clearing happens on the Java object behind this
            // handle.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearSession);
        }

        static IntPtr id_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='getCount' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.sdk.data.NativeBarcode']]"
        [Register ("getCount", "(Lcom/evsanix/datacapture/barcode/internal/sdk/data/NativeBarcode;)I", "GetGetCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_Handler")]
        public override unsafe int GetCount (global::Com.Evsanix.Datacapture.Barcode.Internal.Sdk.Data.NativeBarcode p0)
        {
            // Lookup uses the full JNI signature, so it binds the getCount overload that takes
            // this barcode type and returns an int.
            if (id_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_ == IntPtr.Zero)
                id_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_ = JNIEnv.GetMethodID (class_ref, "getCount", "(Lcom/evsanix/datacapture/barcode/internal/sdk/data/NativeBarcode;)I");
            try {
                // The argument array lives on the stack for this single JNI call, so nothing needs
                // freeing afterwards.
                JValue* __args = stackalloc JValue[1];
                // JValue carries p0's JNI handle, so Java receives the Java object behind the
                // managed barcode.
                __args [0] = new JValue (p0);
                int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCount_Lcom_evsanix_datacapture_barcode_internal_sdk_data_NativeBarcode_, __args);
                return __ret;
            } finally {
                // Keeps p0 reachable until the call returns. Without this, the managed peer could
                // be collected after its handle was copied into the argument array, while Java is
                // still using that reference. The finally block runs even when the call throws.
                GC.KeepAlive (p0);
            }
        }

        static IntPtr id_selectAllUnselectedBarcodes;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='selectAllUnselectedBarcodes' and count(parameter)=0]"
        [Register ("selectAllUnselectedBarcodes", "()V", "GetSelectAllUnselectedBarcodesHandler")]
        public override unsafe void SelectAllUnselectedBarcodes ()
        {
            // Same cached lookup for selectAllUnselectedBarcodes, whose ()V signature means a void
            // method with no parameters.
            if (id_selectAllUnselectedBarcodes == IntPtr.Zero)
                id_selectAllUnselectedBarcodes = JNIEnv.GetMethodID (class_ref, "selectAllUnselectedBarcodes", "()V");
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_selectAllUnselectedBarcodes);
        }

        static IntPtr id_toJson;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionSession']/method[@name='toJson' and count(parameter)=0]"
        [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public override unsafe string ToJson ()
        {
            // Cached lookup of toJson with signature ()Ljava/lang/String;.
            if (id_toJson == IntPtr.Zero)
                id_toJson = JNIEnv.GetMethodID (class_ref, "toJson", "()Ljava/lang/String;");
            // GetString converts the returned Java string to a managed string; TransferLocalRef
            // makes it release the local reference from CallObjectMethod once the conversion is
            // done.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toJson), JniHandleOwnership.TransferLocalRef);
        }

    }
}
