/*
 * Binds a Java adapter type that derives from the native tracking listener. Its constructor takes
 * a C# listener, the tracking mode and a proxy cache, and creates the matching Java peer through
 * JNI. Its three callbacks hand the native mode, session and frame data to the Java implementation
 * by invoking the same-named Java methods on this object. Every JNI call follows one order: put
 * the arguments into stack-allocated JniArgumentValue slots, with null becoming IntPtr.Zero, then
 * invoke, then keep the managed arguments alive in a finally block. One static member table serves
 * every call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Data;
using Com.Evsanix.Datacapture.Tools.Internal.Sdk;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListenerReversedAdapter", DoNotGenerateAcw=true)]
	internal sealed class BarcodeTrackingListenerReversedAdapter : global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTrackingListener {

		/// <summary>
		/// Returns the JNI class handle from the shared member table; the new modifier hides the
		/// inherited class_ref.
		/// </summary>
		new internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Keyed by the JNI class name in the Register attribute; every constructor and method
		/// lookup below resolves through this table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListenerReversedAdapter", typeof (BarcodeTrackingListenerReversedAdapter));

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
		/// Wraps a Java adapter that already exists; transfer decides whether this wrapper takes
		/// over that reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "The base constructor is preserved for deserialization")]
		internal BarcodeTrackingListenerReversedAdapter (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// <para>Constructs a new instance of <c>com.evsanix.datacapture.barcode.tracking.capture.BarcodeTrackingListenerReversedAdapter</c>.</para>
		/// </summary>
		/// <param name="_BarcodeTrackingListener">A <c>com.evsanix.datacapture.barcode.tracking.capture.BarcodeTrackingListener</c>.</param>
		/// <param name="_BarcodeTracking">A <c>com.evsanix.datacapture.barcode.tracking.capture.BarcodeTracking</c>.</param>
		/// <param name="proxyCache">A <c>com.evsanix.datacapture.tools.internal.sdk.ProxyCache</c>.</param>
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingListenerReversedAdapter']/constructor[@name='BarcodeTrackingListenerReversedAdapter' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.capture.BarcodeTrackingListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.tracking.capture.BarcodeTracking'] and parameter[3][@type='com.evsanix.datacapture.tools.internal.sdk.ProxyCache']]"
		[Register (".ctor", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", "")]
		public unsafe BarcodeTrackingListenerReversedAdapter (global::Evsanix.DataCapture.Barcode.Tracking.Capture.IBarcodeTrackingListener _BarcodeTrackingListener, global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTracking _BarcodeTracking, global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache proxyCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime builds this wrapper around an existing Java
			// object; in that case a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots, in the order of the JNI signature: listener, tracking, proxy cache.
				// A null argument is passed as IntPtr.Zero, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (_BarcodeTrackingListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) _BarcodeTrackingListener).Handle);
				__args [1] = new JniArgumentValue (_BarcodeTracking == null ? IntPtr.Zero : ((global::Java.Lang.Object) _BarcodeTracking).Handle);
				__args [2] = new JniArgumentValue (proxyCache == null ? IntPtr.Zero : ((global::Java.Lang.Object) proxyCache).Handle);
				// StartCreateInstance allocates the Java object for this runtime type. SetHandle
				// binds this wrapper to it before FinishCreateInstance runs the Java constructor
				// with the same arguments, so the wrapper is already attached when the constructor
				// executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", this, __args);
			} finally {
				// The slots hold only raw handles, so these calls stop the managed arguments from
				// being collected or finalized until the JNI work is done. They also run when
				// creation throws.
				GC.KeepAlive (_BarcodeTrackingListener);
				GC.KeepAlive (_BarcodeTracking);
				GC.KeepAlive (proxyCache);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingListenerReversedAdapter']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.internal.module.capture.NativeBarcodeTracking']]"
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", "")]
		public override unsafe void OnObservationStarted (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode)
		{
			// Same order as the constructor: marshal, invoke, keep alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				// Abstract invocation dispatches virtually to the Java onObservationStarted of
				// this object. A null mode arrives in Java as null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", this, __args);
			} finally {
				// Holds mode until the call has used its raw handle.
				GC.KeepAlive (mode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingListenerReversedAdapter']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.internal.module.capture.NativeBarcodeTracking']]"
		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", "")]
		public override unsafe void OnObservationStopped (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode)
		{
			// Mirrors OnObservationStarted, but targets onObservationStopped.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				// The key pairs the method name with its JNI signature and must match the Register
				// attribute exactly, or the lookup fails.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;)V", this, __args);
			} finally {
				GC.KeepAlive (mode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingListenerReversedAdapter']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.internal.module.capture.NativeBarcodeTracking'] and parameter[2][@type='com.evsanix.datacapture.barcode.tracking.internal.module.capture.NativeBarcodeTrackingSession'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "")]
		public override unsafe void OnSessionUpdated (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTracking mode, global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTrackingSession session, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData data)
		{
			try {
				// Slots follow the signature order: mode, session, frame data. Each one is
				// IntPtr.Zero when its argument is null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [1] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Dispatches virtually to the Java onSessionUpdated of this adapter with all three
				// handles.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", this, __args);
			} finally {
				// All three arguments stay reachable until the Java call returns, because only
				// their handles were copied into the slots.
				GC.KeepAlive (mode);
				GC.KeepAlive (session);
				GC.KeepAlive (data);
			}
		}

	}
}
