/*
 * Gives the runtime a concrete managed class to use when a Java object of the abstract listener
 * class reaches .NET and has no managed subclass of its own. Each of the four overrides sends the
 * call back to the Java object through JNI rather than running managed code. Arguments are passed
 * as raw Java handles built on the stack, and every argument is kept alive until the Java call
 * returns. Its own _members table names the same Java class as the base but records this type as
 * the managed peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']"
	[Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionListener", DoNotGenerateAcw=true)]
	internal class NativeBarcodeSelectionListenerInvoker : NativeBarcodeSelectionListener {

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this peer
		/// takes over the reference.
		/// </summary>
		public NativeBarcodeSelectionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns this class's table so the base's lookups and invokes use the method IDs cached
		/// for the Invoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Invoker type as the managed peer type, distinct from the abstract base's
		/// value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Same Java class name as the base listener, but paired with the Invoker type, so the two
		/// cache their lookups separately.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionListener", typeof (NativeBarcodeSelectionListenerInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection']]"
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", "GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler")]
		public override unsafe void OnObservationStarted (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0)
		{
			// The try only pairs with the finally below, which keeps the argument reachable.
			try {
				// One JNI argument slot on the stack, so no heap allocation is made per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent to Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key is the Java method name and JNI signature joined by a dot; the call
				// dispatches virtually to the Java object's implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", this, __args);
			} finally {
				// Keeps p0 from being collected, and its Java reference released, while Java may
				// still be using the handle taken from it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection']]"
		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", "GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler")]
		public override unsafe void OnObservationStopped (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0)
		{
			// Same pattern as onObservationStarted, sending onObservationStopped to the Java
			// object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle; otherwise the peer's current Java handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", this, __args);
			} finally {
				// Keeps the argument alive until the JNI call has returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onSelectionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[Register ("onSelectionUpdated", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "GetOnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler")]
		public override unsafe void OnSelectionUpdated (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0, global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession? p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData? p2)
		{
			// Forwards onSelectionUpdated to Java with three handle arguments.
			try {
				// Three slots, filled in the order of the Java signature: selection, session,
				// frame data.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The signature string must match the three-argument Java method exactly, or the
				// method lookup fails.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSelectionUpdated.(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", this, __args);
			} finally {
				// Each of the three arguments is kept alive separately, since any of their handles
				// may still be read by Java during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler")]
		public override unsafe void OnSessionUpdated (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0, global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession? p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData? p2)
		{
			// Forwards onSessionUpdated to Java, built the same way as onSelectionUpdated.
			try {
				// Stack slots for the selection, session and frame data handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Only the method name differs from the selection call; the JNI signature is the
				// same.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", this, __args);
			} finally {
				// All three arguments stay reachable until the Java method returns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

	}
}
