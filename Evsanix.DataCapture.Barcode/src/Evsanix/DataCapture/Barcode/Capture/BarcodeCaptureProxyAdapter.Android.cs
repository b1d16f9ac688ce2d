/*
 * Managed peer of a Java adapter built from an internal NativeBarcodeCapture and a proxy cache. It
 * exposes the capture's enabled flag and point of interest as .NET properties. Each property
 * access is a direct JNI call on the Java object. Nothing is cached on the .NET side, so every
 * read reflects the Java state at that moment.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture;
using Com.Evsanix.Datacapture.Tools.Internal.Sdk;
using Java.Interop;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Barcode.Capture
{
    [Register("com/evsanix/datacapture/barcode/capture/BarcodeCaptureProxyAdapter", DoNotGenerateAcw = true)]
    internal sealed class BarcodeCaptureProxyAdapter : Java.Lang.Object
    {
        /// <summary>
        /// Constructor JNI signature: the native capture mode and the proxy cache, returning void.
        /// </summary>
        private const string ConstructorSignature =
            "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V";

        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/capture/BarcodeCaptureProxyAdapter", typeof(BarcodeCaptureProxyAdapter));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java reference without creating a Java object.
        /// </summary>
        internal BarcodeCaptureProxyAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", ConstructorSignature, "")]
        public unsafe BarcodeCaptureProxyAdapter(
            NativeBarcodeCapture _NativeBarcodeCapture,
            IProxyCache proxyCache)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already bound to a Java instance, so no new one is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // Null arguments are sent as IntPtr.Zero, which Java sees as null.
                args[0] = new JniArgumentValue(_NativeBarcodeCapture == null ? IntPtr.Zero : _NativeBarcodeCapture.Handle);
                args[1] = new JniArgumentValue(proxyCache == null ? IntPtr.Zero : proxyCache.Handle);
                // The new object's local reference is handed to this peer before
                // FinishCreateInstance completes construction.
                var reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Keeps both wrappers reachable until the JNI calls finish.
                GC.KeepAlive(_NativeBarcodeCapture);
                GC.KeepAlive(proxyCache);
            }
        }

        /// <summary>
        /// Reads and writes go straight to the Java isEnabled and setEnabled methods, with the bool
        /// passed as a JNI boolean.
        /// </summary>
        public unsafe bool Enabled
        {
            [Register("isEnabled", "()Z", "")]
            get => _members.InstanceMethods.InvokeAbstractBooleanMethod("isEnabled.()Z", this, null);
            [Register("setEnabled", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setEnabled.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Each read wraps whatever PointWithUnit Java returns and takes ownership of its local
        /// reference. Setting null passes a Java null.
        /// </summary>
        public unsafe PointWithUnit PointOfInterest
        {
            [Register("getPointOfInterest", "()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
            get => GetObject<PointWithUnit>(
                _members.InstanceMethods.InvokeAbstractObjectMethod("getPointOfInterest.()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
            [Register("setPointOfInterest", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(
                        "setPointOfInterest.(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V",
                        this,
                        args);
                }
                finally
                {
                    // Keeps value reachable until setPointOfInterest returns, so its handle stays
                    // valid during the call.
                    GC.KeepAlive(value);
                }
            }
        }
    }
}
