/*
 * Managed peer of a Java listener adapter. The Java object is created from a public barcode
 * capture listener, the capture mode and a proxy cache, and it implements the internal native
 * listener interface. Each of the four overrides passes its call straight to the Java method of
 * the same name on that object, turning every argument into its JNI handle. The .NET side keeps no
 * state beyond the peer handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Data;
using Com.Evsanix.Datacapture.Tools.Internal.Sdk;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture
{
    /// <summary>
    /// DoNotGenerateAcw tells the build that the Java class already exists, so no Android callable
    /// wrapper is generated for this type.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListenerReversedAdapter", DoNotGenerateAcw = true)]
    internal sealed class BarcodeCaptureListenerReversedAdapter : NativeBarcodeCaptureListener
    {
        /// <summary>
        /// JNI signature of the Java constructor: listener, capture mode and proxy cache, returning
        /// void. The Register attribute and both creation calls share it, so they cannot disagree.
        /// </summary>
        private const string ConstructorSignature =
            "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V";

        /// <summary>
        /// Caches the Java class and method IDs for this type. Every call below resolves its method
        /// through a key made of the name, a dot and the full signature.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListenerReversedAdapter", typeof(BarcodeCaptureListenerReversedAdapter));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Exposes the cached members to Java.Interop. The attributes hide this from the debugger
        /// and IntelliSense because only the binding machinery uses it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The threshold class and type identify this binding's own Java class and managed type for
        /// the runtime's dispatch checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object and creates no new one. The runtime uses this when it
        /// needs a managed peer for a Java reference.
        /// </summary>
        internal BarcodeCaptureListenerReversedAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", ConstructorSignature, "")]
        public unsafe BarcodeCaptureListenerReversedAdapter(
            IBarcodeCaptureListener _BarcodeCaptureListener,
            BarcodeCapture _BarcodeCapture,
            IProxyCache proxyCache)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when this peer was bound to an existing Java instance during
            // base construction. In that case no second Java object is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null argument becomes IntPtr.Zero, which Java receives as null.
                args[0] = new JniArgumentValue(_BarcodeCaptureListener == null ? IntPtr.Zero : _BarcodeCaptureListener.Handle);
                args[1] = new JniArgumentValue(_BarcodeCapture == null ? IntPtr.Zero : _BarcodeCapture.Handle);
                args[2] = new JniArgumentValue(proxyCache == null ? IntPtr.Zero : proxyCache.Handle);
                // StartCreateInstance returns the new Java object's reference. SetHandle binds it
                // to this peer, taking over the local reference, before FinishCreateInstance
                // completes construction.
                var reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI calls return, so a finalizer
                // cannot release their handles mid-call.
                GC.KeepAlive(_BarcodeCaptureListener);
                GC.KeepAlive(_BarcodeCapture);
                GC.KeepAlive(proxyCache);
            }
        }

        /// <summary>
        /// The observation callbacks receive the internal NativeBarcodeCapture, not the public
        /// BarcodeCapture given to the constructor.
        /// </summary>
        [Register("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V", "")]
        public override unsafe void OnObservationStarted(NativeBarcodeCapture mode)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                // The method is invoked virtually on the Java object, so the Java class's
                // implementation runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod(
                    "onObservationStarted.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V",
                    this,
                    args);
            }
            finally
            {
                GC.KeepAlive(mode);
            }
        }

        [Register("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V", "")]
        public override unsafe void OnObservationStopped(NativeBarcodeCapture mode)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(
                    "onObservationStopped.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)V",
                    this,
                    args);
            }
            finally
            {
                GC.KeepAlive(mode);
            }
        }

        [Register("onScan", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
        public override unsafe void OnScan(
            NativeBarcodeCapture mode,
            NativeBarcodeCaptureSession session,
            NativeFrameData data)
        {
            try
            {
                // The order of the three handles must match the parameter order in the JNI
                // signature string: mode, then session, then frame data.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                args[1] = new JniArgumentValue(session == null ? IntPtr.Zero : session.Handle);
                args[2] = new JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(
                    "onScan.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V",
                    this,
                    args);
            }
            finally
            {
                // Runs whether the call returned or threw, so all three wrappers stay reachable
                // until the Java call has finished.
                GC.KeepAlive(mode);
                GC.KeepAlive(session);
                GC.KeepAlive(data);
            }
        }

        [Register("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
        public override unsafe void OnSessionUpdated(
            NativeBarcodeCapture mode,
            NativeBarcodeCaptureSession session,
            NativeFrameData data)
        {
            try
            {
                // Uses the same marshalling as OnScan. The method key must repeat the Java name
                // and full signature exactly, or the lookup fails.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                args[1] = new JniArgumentValue(session == null ? IntPtr.Zero : session.Handle);
                args[2] = new JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(
                    "onSessionUpdated.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V",
                    this,
                    args);
            }
            finally
            {
                GC.KeepAlive(mode);
                GC.KeepAlive(session);
                GC.KeepAlive(data);
            }
        }
    }
}
