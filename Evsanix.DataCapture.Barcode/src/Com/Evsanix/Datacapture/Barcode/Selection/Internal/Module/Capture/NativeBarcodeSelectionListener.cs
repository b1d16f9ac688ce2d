/*
 * Binds a Java abstract listener class to .NET so that managed code can subclass it and receive
 * four callbacks from the Java side: observation started, observation stopped, selection updated
 * and session updated. A managed subclass is created through the parameterless constructor, which
 * builds the matching Java object and ties it to this peer. When Java invokes a callback, the
 * runtime reaches the static n_ method registered for it through the Get…Handler method named in
 * each abstract method's Register attribute. That n_ method looks up the managed peers for the
 * receiver and each argument and calls the matching abstract method. All of this shares the single
 * static _members table for the Java class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']"
	[Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionListener", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeSelectionListener : Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table; it is internal so
		/// other bindings in this assembly can reach the class without a second lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Goes through _members, so the first read forces the static field initializer to
				// have run and the class to be resolved.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's own member table, so field and method
		/// lookups resolve against the listener's Java class and not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// binding level stands for, so it can tell a direct instance apart from a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, here NativeBarcodeSelectionListener itself; a
		/// subclass's GetType() differs from this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// reference or only borrows it. The Invoker uses this path.
		/// </summary>
		protected NativeBarcodeSelectionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class, keyed by the JNI class name, that caches the class handle and
		/// method IDs for every lookup in this file.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionListener", typeof (NativeBarcodeSelectionListener));

		/// <summary>
		/// Creates a new Java object for a managed instance; the base is first given a zero handle
		/// so no Java object is bound yet.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeBarcodeSelectionListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when the runtime builds this peer for an existing Java
			// object; making a second Java instance then would leave the peer tied to the wrong
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets the runtime pick the Java class to instantiate, so a
				// managed subclass gets its own Java class (which forwards the callbacks) rather
				// than the abstract base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The local JNI reference from creation is handed to this object, which keeps its
				// own reference and releases the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor ("()V") on the object allocated above; it
				// must come after SetHandle so the Java side already maps to this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onObservationStarted; null until the handler getter first runs, then
		/// reused for every later registration.
		/// </summary>
		static Delegate? cb_onObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnObservationStarted; the runtime calls it when it
		/// binds a managed subclass's Java native method to managed code.
		/// </summary>
		static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler ()
		{
			// Lazy creation: the first call wraps the n_ method in a delegate of the JNI shape
			// (env, this, one object) returning void, and later calls return the same instance.
			if (cb_onObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ == null)
				cb_onObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_);
			return cb_onObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_;
		}

		/// <summary>
		/// Entry point Java reaches for onObservationStarted; native__this is the Java receiver and
		/// native_p0 the selection argument.
		/// </summary>
		static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java receiver; DoNotTransfer leaves the reference
			// owned by the JNI call, so nothing here releases it.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the argument without taking ownership; the ! only quiets the compiler and adds
			// no null check, so a null from Java reaches the override as null.
			var p0 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch into the managed subclass's override of the abstract method.
			__this.OnObservationStarted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onObservationStopped, filled on first use by the getter below.
		/// </summary>
		static Delegate? cb_onObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnObservationStopped, in the same way as the started
		/// handler above.
		/// </summary>
		static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler ()
		{
			// Built once with the same one-object JNI shape as onObservationStarted; only the
			// target n_ method differs.
			if (cb_onObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ == null)
				cb_onObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_);
			return cb_onObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_;
		}

		/// <summary>
		/// Java entry point for onObservationStopped; the pattern of peer lookup and forwarding
		/// matches the started callback.
		/// </summary>
		static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver is resolved to the managed listener peer without taking over the
			// reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Hands the wrapped selection to the subclass's override.
			__this.OnObservationStopped (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onSelectionUpdated, whose Java signature carries the selection, its
		/// session and frame data.
		/// </summary>
		static Delegate? cb_onSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnSelectionUpdated; the runtime uses the returned
		/// delegate as that Java native method.
		/// </summary>
		static Delegate GetOnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler ()
		{
			// The delegate type takes three object arguments after env and this, matching the
			// three parameters of the Java signature.
			if (cb_onSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ == null)
				cb_onSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_);
			return cb_onSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_;
		}

		/// <summary>
		/// Java entry point for onSelectionUpdated; native_p0, native_p1 and native_p2 are the
		/// selection, session and frame data in signature order.
		/// </summary>
		static void n_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Receiver peer lookup, borrowing the JNI reference as in the other callbacks.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each argument is wrapped separately and none is owned here, so the Java side keeps
			// its objects after the call.
			var p0 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The frame data type sits in the core data namespace, unlike the selection and
			// session types from this namespace.
			var p2 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Arguments keep their Java order when passed to the abstract method.
			__this.OnSelectionUpdated (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onSessionUpdated, which shares its three-argument signature with
		/// onSelectionUpdated.
		/// </summary>
		static Delegate? cb_onSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnSessionUpdated.
		/// </summary>
		static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler ()
		{
			// Same three-object delegate shape as the selection handler; only the n_ target
			// differs.
			if (cb_onSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ == null)
				cb_onSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_);
			return cb_onSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_;
		}

		/// <summary>
		/// Java entry point for onSessionUpdated; it forwards to a different abstract method than
		/// the selection callback despite the same parameter types.
		/// </summary>
		static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Borrows the receiver's reference to find the managed listener.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Passes selection, session and frame data to the subclass's override, in that order.
			__this.OnSessionUpdated (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection']]"
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", "GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler")]
		public abstract void OnObservationStarted (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection']]"
		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;)V", "GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Handler")]
		public abstract void OnObservationStopped (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onSelectionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[Register ("onSelectionUpdated", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "GetOnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler")]
		public abstract void OnSelectionUpdated (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0, global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession? p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.internal.module.capture']/class[@name='NativeBarcodeSelectionListener']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.internal.module.capture.NativeBarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeBarcodeSelectionSession;Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)V", "GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeBarcodeSelectionSession_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Handler")]
		public abstract void OnSessionUpdated (global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelection? p0, global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeBarcodeSelectionSession? p1, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData? p2);
	}
}
