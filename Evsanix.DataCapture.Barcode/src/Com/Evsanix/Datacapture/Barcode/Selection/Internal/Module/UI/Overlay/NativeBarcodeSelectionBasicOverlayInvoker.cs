/*
 * Lets managed code drive a Java NativeBarcodeSelectionBasicOverlay object through the members of
 * its abstract managed type. The runtime creates this type when such a Java object reaches managed
 * code, and every override looks up its method in _members and calls it with virtual dispatch on
 * that object. Brush and color properties pass JNI handles, with null sent as a zero handle and
 * the argument kept alive across the call, while the two boolean properties pass the value
 * directly. This type overrides only the getter of Style; ClearSelectedBarcodeBrushes and
 * AsDataCaptureOverlay forward their calls unchanged.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.UI.Overlay {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/ui/overlay/NativeBarcodeSelectionBasicOverlay", DoNotGenerateAcw=true)]
	internal class NativeBarcodeSelectionBasicOverlayInvoker : NativeBarcodeSelectionBasicOverlay {

		/// <summary>
		/// Called by the runtime to wrap an existing Java overlay; handle and ownership pass
		/// unchanged to the base class.
		/// </summary>
		public NativeBarcodeSelectionBasicOverlayInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as the base type, keyed to this type so ManagedPeerType reports the
		/// invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/ui/overlay/NativeBarcodeSelectionBasicOverlay", typeof (NativeBarcodeSelectionBasicOverlayInvoker));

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

		/// <summary>
		/// Each property below follows one pattern: the getter fetches through the Java getter and
		/// the setter sends its value to the Java setter, both resolved by method name and
		/// signature.
		/// </summary>
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush AimedBrush {
			[global::Android.Runtime.Register ("getAimedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "GetGetAimedBrushHandler")]
			get {
				const string __id = "getAimedBrush.()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;";
				try {
					// InvokeAbstractObjectMethod dispatches virtually on the Java object;
					// TransferLocalRef makes the returned wrapper own the local reference, so it
					// is not leaked.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAimedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "GetSetAimedBrush_Lcom_evsanix_datacapture_core_internal_sdk_ui_style_NativeBrush_Handler")]
			set {
				const string __id = "setAimedBrush.(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Holds the brush's managed wrapper until the Java call is done, so its handle
					// stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same get and set path as AimedBrush, carrying a NativeColor instead of a brush.
		/// </summary>
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Graphics.NativeColor FreezeOverlayColor {
			[global::Android.Runtime.Register ("getFreezeOverlayColor", "()Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;", "GetGetFreezeOverlayColorHandler")]
			get {
				const string __id = "getFreezeOverlayColor.()Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;";
				try {
					// The returned color reference is taken over by its new wrapper through
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Graphics.NativeColor> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setFreezeOverlayColor", "(Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;)V", "GetSetFreezeOverlayColor_Lcom_evsanix_datacapture_core_internal_sdk_common_graphics_NativeColor_Handler")]
			set {
				const string __id = "setFreezeOverlayColor.(Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps the color's wrapper from being collected before Java has
					// finished with its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush for the getSelectedBrush and setSelectedBrush methods.
		/// </summary>
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush SelectedBrush {
			[global::Android.Runtime.Register ("getSelectedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "GetGetSelectedBrushHandler")]
			get {
				const string __id = "getSelectedBrush.()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;";
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSelectedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "GetSetSelectedBrush_Lcom_evsanix_datacapture_core_internal_sdk_ui_style_NativeBrush_Handler")]
			set {
				const string __id = "setSelectedBrush.(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush for the getSelectingBrush and setSelectingBrush methods.
		/// </summary>
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush SelectingBrush {
			[global::Android.Runtime.Register ("getSelectingBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "GetGetSelectingBrushHandler")]
			get {
				const string __id = "getSelectingBrush.()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;";
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSelectingBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "GetSetSelectingBrush_Lcom_evsanix_datacapture_core_internal_sdk_ui_style_NativeBrush_Handler")]
			set {
				const string __id = "setSelectingBrush.(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Booleans travel as JNI boolean values rather than object handles, so no null mapping or
		/// KeepAlive is needed.
		/// </summary>
		public override unsafe bool ShouldShowScanAreaGuides {
			[global::Android.Runtime.Register ("getShouldShowScanAreaGuides", "()Z", "GetGetShouldShowScanAreaGuidesHandler")]
			get {
				const string __id = "getShouldShowScanAreaGuides.()Z";
				try {
					// InvokeAbstractBooleanMethod returns the Java result directly as a managed
					// bool.
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setShouldShowScanAreaGuides", "(Z)V", "GetSetShouldShowScanAreaGuides_ZHandler")]
			set {
				const string __id = "setShouldShowScanAreaGuides.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue stores the bool itself in the one-slot argument array.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same boolean path as ShouldShowScanAreaGuides, for getShowHints and setShowHints.
		/// </summary>
		public override unsafe bool ShowHints {
			[global::Android.Runtime.Register ("getShowHints", "()Z", "GetGetShowHintsHandler")]
			get {
				const string __id = "getShowHints.()Z";
				try {
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setShowHints", "(Z)V", "GetSetShowHints_ZHandler")]
			set {
				const string __id = "setShowHints.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only the getter is overridden here, so reading Style goes to Java while this type leaves
		/// setting to its base.
		/// </summary>
		public override unsafe global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle Style {
			[global::Android.Runtime.Register ("getStyle", "()Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;";
				try {
					// The style comes back as a wrapper of the public
					// BarcodeSelectionBasicOverlayStyle type, which owns the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush for the getTrackedBrush and setTrackedBrush methods.
		/// </summary>
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush TrackedBrush {
			[global::Android.Runtime.Register ("getTrackedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "GetGetTrackedBrushHandler")]
			get {
				const string __id = "getTrackedBrush.()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;";
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTrackedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "GetSetTrackedBrush_Lcom_evsanix_datacapture_core_internal_sdk_ui_style_NativeBrush_Handler")]
			set {
				const string __id = "setTrackedBrush.(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Gets the overlay as a NativeDataCaptureOverlay from Java, wrapped the same way as the
		/// property getters.
		/// </summary>
		[global::Android.Runtime.Register ("asDataCaptureOverlay", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay;", "GetAsDataCaptureOverlayHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.NativeDataCaptureOverlay AsDataCaptureOverlay ()
		{
			const string __id = "asDataCaptureOverlay.()Lcom/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.NativeDataCaptureOverlay> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Forwards to the Java method with no arguments and no result; whatever it changes lives
		/// on the Java object.
		/// </summary>
		[global::Android.Runtime.Register ("clearSelectedBarcodeBrushes", "()V", "GetClearSelectedBarcodeBrushesHandler")]
		public override unsafe void ClearSelectedBarcodeBrushes ()
		{
			const string __id = "clearSelectedBarcodeBrushes.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
