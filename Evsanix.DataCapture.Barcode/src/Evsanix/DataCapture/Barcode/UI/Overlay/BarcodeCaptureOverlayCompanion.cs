/*
 * Binds a nested Java class with the $Companion suffix, whose instance methods mirror the outer
 * overlay's static members: default brushes, JSON construction and the newInstance factories. This
 * class can only wrap an existing Java reference, since no constructor here creates one. Every
 * call is made nonvirtually against this instance and marshals arguments the same way as the outer
 * class. Null objects become Java nulls, JSON strings are local references deleted in finally, and
 * argument peers are kept alive until the call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
    public partial class BarcodeCaptureOverlay
    {
        [Register("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay$Companion", DoNotGenerateAcw = true)]
        internal sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// A separate peer members table for the nested class, so its lookups never go through
            /// the outer class's table.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay$Companion", typeof(Companion));

            /// <summary>
            /// Raw handle of the nested Java class.
            /// </summary>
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
            /// The only entry point: it wraps a reference obtained elsewhere, and transfer decides
            /// ownership.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Deprecated no-argument form; the overload below picks the brush for a given style
            /// instead.
            /// </summary>
            [Obsolete("deprecated")]
            [Register("defaultBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            public unsafe Brush DefaultBrush()
            {
                // Takes no arguments, so null is passed in place of the argument pointer.
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("defaultBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null);
                return GetObject<Brush>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("defaultBrush", "(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            public unsafe Brush DefaultBrush(BarcodeCaptureOverlayStyle style)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null style is sent as a Java null.
                    args[0] = new JniArgumentValue(style == null ? IntPtr.Zero : ((Java.Lang.Object)style).Handle);
                    var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("defaultBrush.(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", this, args);
                    return GetObject<Brush>(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps style alive, because only its handle was copied into args.
                    GC.KeepAlive(style);
                }
            }

            [Register("fromJson", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
            public unsafe BarcodeCaptureOverlay FromJson(BarcodeCapture mode, string jsonData)
            {
                // The local string is created before the try block, so the finally block always
                // has a reference to delete; if NewString itself throws, nothing needs freeing.
                IntPtr jsonHandle = JNIEnv.NewString(jsonData);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                    args[1] = new JniArgumentValue(jsonHandle);
                    // GetObject takes over the returned local reference through TransferLocalRef.
                    var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("fromJson.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", this, args);
                    return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Freed in finally, so a Java exception thrown by the call does not leak the
                    // local string.
                    JNIEnv.DeleteLocalRef(jsonHandle);
                    GC.KeepAlive(mode);
                }
            }

            [Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
            public unsafe BarcodeCaptureOverlay NewInstance(BarcodeCapture mode, DataCaptureView view)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                    args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : ((Java.Lang.Object)view).Handle);
                    var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", this, args);
                    return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Both peers stay alive to the end, even if the Java call throws.
                    GC.KeepAlive(mode);
                    GC.KeepAlive(view);
                }
            }

            [Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
            public unsafe BarcodeCaptureOverlay NewInstance(BarcodeCapture mode, DataCaptureView view, BarcodeCaptureOverlayStyle style)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[3];
                    args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                    args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : ((Java.Lang.Object)view).Handle);
                    args[2] = new JniArgumentValue(style == null ? IntPtr.Zero : ((Java.Lang.Object)style).Handle);
                    var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", this, args);
                    return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(mode);
                    GC.KeepAlive(view);
                    GC.KeepAlive(style);
                }
            }
        }
    }
}
