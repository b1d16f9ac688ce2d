/*
 * Exposes a Java overlay class to .NET through JNI, for drawing tracked barcodes with brushes and
 * styles. Every member follows the same path: it builds a JNI member id (Java name plus
 * signature), packs its arguments into a stack-allocated array, calls through the shared _members
 * peer table, and wraps any returned reference in a managed object that takes over the local
 * reference. Object arguments travel as their handles, or as a null handle when null, and are kept
 * alive until the call returns. Strings become Java local references that are deleted in finally.
 * Static factories and the nested Companion class offer the same creation and JSON entry points,
 * and BarcodeTrackingBasicOverlayAndroid.cs wraps the internal members with checks and exception
 * translation.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Tracking.UI.Overlay {
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay", DoNotGenerateAcw=true)]
    public sealed partial class BarcodeTrackingBasicOverlay : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.UI.Overlay.IDataCaptureOverlay
    {

        /// <summary>
        /// Reads the Java static field DEFAULT_BRUSH on every access rather than caching it, so
        /// each get makes a fresh JNI field read. The wrapper from GetObject takes over that local
        /// reference (TransferLocalRef), so nothing has to be deleted by hand; if the field holds
        /// Java null, GetObject yields null.
        /// </summary>
        [Register ("DEFAULT_BRUSH")]
        [Obsolete ("deprecated")]
        internal static global::Evsanix.DataCapture.Core.UI.Style.Brush DefaultBrushInternal {
            get {
                // The id is the Java field name, a dot, then its JNI type descriptor; both parts
                // must match the Java field exactly or the lookup cannot resolve it.
                const string __id = "DEFAULT_BRUSH.Lcom/evsanix/datacapture/core/ui/style/Brush;";

                var __v = _members.StaticFields.GetObjectValue (__id);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Brush> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Single peer table shared by every member of this class: it resolves and caches the
        /// method and field ids named by the __id strings. The class path string must match the one
        /// in the Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay", typeof (BarcodeTrackingBasicOverlay));

        /// <summary>
        /// Hides the base member with new so that this class reports the JNI class handle of the
        /// overlay's Java class rather than that of java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this class's own peer table, so member lookups resolve against the
        /// overlay's Java class instead of the base class's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type this binding
        /// is tied to; Java.Lang.Object compares them with the runtime type when it decides how a
        /// call is dispatched.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object rather than creating one; transfer says whether the
        /// wrapper takes over, copies or only borrows the handle. GetObject relies on this
        /// constructor when it turns returned references into overlays.
        /// </summary>
        internal unsafe BarcodeTrackingBasicOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Both accessors cross to Java on every use; no brush is cached on the managed side, so
        /// reading Brush twice makes two JNI calls and may return two wrapper objects.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.UI.Style.Brush Brush {
            [Register ("getBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            get {
                const string __id = "getBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;";
                // The abstract form dispatches virtually on the Java object, so a Java subclass
                // override of getBrush would be the one that runs.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Brush> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
            set {
                const string __id = "setBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null brush is sent as a null handle, so setting Brush to null passes Java
                    // null to setBrush rather than throwing here.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the managed wrapper reachable until the JNI call has returned, so the
                    // garbage collector cannot finalize it and release its handle while Java is
                    // still reading the argument.
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// Unlike Brush, Listener uses the nonvirtual call forms, so the overlay Java class's own
        /// getListener and setListener run directly instead of being dispatched through the
        /// object's runtime class.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.IBarcodeTrackingBasicOverlayListener Listener {
            [Register ("getListener", "()Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener;", "")]
            get {
                const string __id = "getListener.()Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // The returned reference is wrapped as the listener interface; a null handle from
                // Java gives a null Listener.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.IBarcodeTrackingBasicOverlayListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setListener", "(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener;)V", "")]
            set {
                const string __id = "setListener.(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// A bool crosses JNI by value, so the setter needs no try/finally, KeepAlive or local
        /// reference cleanup.
        /// </summary>
        public unsafe bool ShouldShowScanAreaGuides {
            [Register ("getShouldShowScanAreaGuides", "()Z", "")]
            get {
                const string __id = "getShouldShowScanAreaGuides.()Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [Register ("setShouldShowScanAreaGuides", "(Z)V", "")]
            set {
                const string __id = "setShouldShowScanAreaGuides.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Read-only in this binding: there is no setStyle call here, so from this class a style
        /// can be chosen by passing one to the three-argument Create or NewInstance.
        /// </summary>
        public unsafe BarcodeTrackingBasicOverlayStyle Style {
            [Register ("getStyle", "()Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;", "")]
            get {
                const string __id = "getStyle.()Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Takes no arguments, so null is passed in place of an argument array.
        /// </summary>
        [Register ("clearTrackedBarcodeBrushes", "()V", "")]
        public unsafe void ClearTrackedBarcodeBrushes ()
        {
            const string __id = "clearTrackedBarcodeBrushes.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }


        /// <summary>
        /// Static binding of Java's defaultBrush: it asks for the default brush of a given style
        /// without needing an overlay instance. A null style is sent as Java null.
        /// </summary>
        [global::Android.Runtime.Register ("defaultBrush", "(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
        public unsafe static global::Evsanix.DataCapture.Core.UI.Style.Brush DefaultBrushForStyle (global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle style)
        {
            const string __id = "defaultBrush.(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                // StaticMethods invokes on the class itself, so no instance (this) is passed,
                // unlike the instance calls above.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Brush> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (style);
            }
        }

        /// <summary>
        /// Builds an overlay for a tracking mode from a JSON string; FromJson in
        /// BarcodeTrackingBasicOverlayAndroid.cs wraps this and turns any exception into an
        /// ArgumentException.
        /// </summary>
        [global::Android.Runtime.Register ("fromJson", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
        internal unsafe static global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay FromJsonInternal (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking mode, string jsonData)
        {
            const string __id = "fromJson.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
            // NewString makes a Java local reference for the string; it is deleted in finally even
            // when the Java call throws, so repeated calls do not pile up entries in the JNI local
            // reference table.
            IntPtr native_jsonData = JNIEnv.NewString (jsonData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                __args [1] = new JniArgumentValue (native_jsonData);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonData);
                GC.KeepAlive (mode);
            }
        }

        /// <summary>
        /// Returns the raw Java value of a named property as Java.Lang.Object; GetProperty unboxes
        /// Integer and Float results into int and float.
        /// </summary>
        [global::Android.Runtime.Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
        internal unsafe global::Java.Lang.Object GetPropertyInternal (string name)
        {
            const string __id = "getProperty.(Ljava/lang/String;)Ljava/lang/Object;";
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // The result is wrapped as a plain Java.Lang.Object, so callers get boxed Java
                // values here, not managed numbers.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Static newInstance with a tracking mode and a view. Create(BarcodeTracking) reaches this
        /// overload with view set to null, which is sent to Java as a null handle.
        /// </summary>
        [global::Android.Runtime.Register ("newInstance", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
        public unsafe static global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay Create (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking barcodeTracking, global::Evsanix.DataCapture.Core.UI.DataCaptureView view)
        {
            const string __id = "newInstance.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (barcodeTracking == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeTracking).Handle);
                __args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both arguments are kept alive past the call for the same reason as in the Brush
                // setter: their handles must stay valid while Java uses them.
                GC.KeepAlive (barcodeTracking);
                GC.KeepAlive (view);
            }
        }

        /// <summary>
        /// Same as the two-argument Create but also passes a style; each of the three arguments may
        /// be null and is then sent as a null handle.
        /// </summary>
        [global::Android.Runtime.Register ("newInstance", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
        public unsafe static global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay Create (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking barcodeTracking, global::Evsanix.DataCapture.Core.UI.DataCaptureView view, global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle style)
        {
            const string __id = "newInstance.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
            try {
                // The argument array is sized to the Java signature's arity (three here); a
                // different count than the signature expects would hand Java the wrong argument
                // layout.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (barcodeTracking == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeTracking).Handle);
                __args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                __args [2] = new JniArgumentValue (style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (barcodeTracking);
                GC.KeepAlive (view);
                GC.KeepAlive (style);
            }
        }


        /// <summary>
        /// Assigns a brush to one tracked barcode through a virtual call; both the barcode and the
        /// brush may be null and travel as null handles.
        /// </summary>
        [global::Android.Runtime.Register ("setBrushForTrackedBarcode", "(Lcom/evsanix/datacapture/barcode/tracking/data/TrackedBarcode;Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
        public unsafe void SetBrushForTrackedBarcode (global::Evsanix.DataCapture.Barcode.Tracking.Data.TrackedBarcode trackedBarcode, global::Evsanix.DataCapture.Core.UI.Style.Brush brush)
        {
            const string __id = "setBrushForTrackedBarcode.(Lcom/evsanix/datacapture/barcode/tracking/data/TrackedBarcode;Lcom/evsanix/datacapture/core/ui/style/Brush;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (trackedBarcode == null ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
                __args [1] = new JniArgumentValue (brush == null ? IntPtr.Zero : ((global::Java.Lang.Object) brush).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (trackedBarcode);
                GC.KeepAlive (brush);
            }
        }

        /// <summary>
        /// Sets a named property to a boxed Java value; SetProperty only reaches this with a Java
        /// Integer or Float built from an int or float.
        /// </summary>
        [global::Android.Runtime.Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
        internal unsafe void SetPropertyInternal (string name, global::Java.Lang.Object value)
        {
            const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_name);
                // name was turned into a local reference above and is deleted in finally, while
                // value is a managed wrapper that only needs to be kept alive until the call
                // returns.
                __args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
                GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// Applies JSON settings to this existing overlay through a nonvirtual call; UpdateFromJson
        /// wraps it and turns any exception into an ArgumentException.
        /// </summary>
        [global::Android.Runtime.Register ("updateFromJson", "(Ljava/lang/String;)V", "")]
        internal unsafe void UpdateFromJsonInternal (string jsonData)
        {
            const string __id = "updateFromJson.(Ljava/lang/String;)V";
            IntPtr native_jsonData = JNIEnv.NewString (jsonData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_jsonData);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_jsonData);
            }
        }
        /// <summary>
        /// Builds the listener implementor object and passes this overlay to its constructor.
        /// </summary>
        global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.IBarcodeTrackingBasicOverlayListenerImplementor __CreateIBarcodeTrackingBasicOverlayListenerImplementor ()
        {
            return new global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.IBarcodeTrackingBasicOverlayListenerImplementor (this);
        }

        [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay$Companion", DoNotGenerateAcw=true)]
        internal sealed partial class Companion : global::Java.Lang.Object
        {
            /// <summary>
            /// The nested class has its own peer table bound to the Java ...$Companion class, so
            /// its ids resolve against that class and not against the overlay's.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay$Companion", typeof (Companion));

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion object; like the overlay constructor, transfer says
            /// how the handle is owned.
            /// </summary>
            internal unsafe Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Same defaultBrush signature as DefaultBrushForStyle, but called as an instance
            /// method on a Companion object instead of as a static method on the overlay class.
            /// </summary>
            [global::Android.Runtime.Register ("defaultBrush", "(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            public unsafe global::Evsanix.DataCapture.Core.UI.Style.Brush DefaultBrush (global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle style)
            {
                const string __id = "defaultBrush.(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Brush> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (style);
                }
            }

            [global::Android.Runtime.Register ("fromJson", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
            public unsafe global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay FromJson (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking mode, string jsonData)
            {
                // Mirrors FromJsonInternal through a Companion instance; the JSON local reference
                // is again deleted in finally, whether or not Java throws.
                const string __id = "fromJson.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
                IntPtr native_jsonData = JNIEnv.NewString (jsonData);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                    __args [1] = new JniArgumentValue (native_jsonData);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_jsonData);
                    GC.KeepAlive (mode);
                }
            }

            /// <summary>
            /// Companion form of the two-argument Create, using nonvirtual instance calls instead
            /// of StaticMethods.
            /// </summary>
            [global::Android.Runtime.Register ("newInstance", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
            public unsafe global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay NewInstance (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking mode, global::Evsanix.DataCapture.Core.UI.DataCaptureView view)
            {
                const string __id = "newInstance.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                    __args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (mode);
                    GC.KeepAlive (view);
                }
            }

            /// <summary>
            /// Companion form of the three-argument Create; the style argument may be null and is
            /// then sent as Java null.
            /// </summary>
            [global::Android.Runtime.Register ("newInstance", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;", "")]
            public unsafe global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay NewInstance (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking mode, global::Evsanix.DataCapture.Core.UI.DataCaptureView view, global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle style)
            {
                const string __id = "newInstance.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlay;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
                    __args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                    __args [2] = new JniArgumentValue (style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlay> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (mode);
                    GC.KeepAlive (view);
                    GC.KeepAlive (style);
                }
            }

        }
    }
}
