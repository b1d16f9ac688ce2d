/*
 * Gives the runtime a concrete type to wrap a Java object of the abstract NativeAimerSelection
 * class when it reaches managed code. Each override looks up the Java method of the same name in
 * _members and calls it with virtual dispatch, so the Java object's own implementation runs, then
 * turns the returned reference into a managed wrapper or string.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection", DoNotGenerateAcw=true)]
	internal class NativeAimerSelectionInvoker : NativeAimerSelection {

		/// <summary>
		/// The runtime calls this when it wraps an existing Java instance; the handle and ownership
		/// go straight to the base class.
		/// </summary>
		public NativeAimerSelectionInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as the base, but keyed to this type so ManagedPeerType reports
		/// NativeAimerSelectionInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection", typeof (NativeAimerSelectionInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy SelectionStrategy {
			[global::Android.Runtime.Register ("getSelectionStrategy", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;", "GetGetSelectionStrategyHandler")]
			get {
				const string __id = "getSelectionStrategy.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;";
				try {
					// InvokeAbstractObjectMethod dispatches virtually on the Java object;
					// TransferLocalRef hands the returned local reference to the wrapper that
					// GetObject gives back.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSelectionStrategy", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;)V", "GetSetSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_Handler")]
			set {
				const string __id = "setSelectionStrategy.(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, the JNI form of Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps value's managed wrapper alive until the Java call returns, so its
					// handle cannot be released while Java still uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[global::Android.Runtime.Register ("asSelectionType", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionType;", "GetAsSelectionTypeHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionType AsSelectionType ()
		{
			const string __id = "asSelectionType.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionType;";
			try {
				// Same call path as the SelectionStrategy getter, returning the result as a
				// NativeSelectionType wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionType> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public override unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			try {
				// GetString builds a managed string from the returned Java string and, with
				// TransferLocalRef, releases that local reference afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
