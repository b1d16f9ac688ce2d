using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.UI.Overlay {

	/// <summary>
	/// The native side of the selection overlay; the Invoker wraps Java ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/ui/overlay/NativeBarcodeSelectionBasicOverlay", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeSelectionBasicOverlay : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/ui/overlay/NativeBarcodeSelectionBasicOverlay", typeof (NativeBarcodeSelectionBasicOverlay));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected NativeBarcodeSelectionBasicOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Each brush property binds a Java getX/setX pair. The descriptors must match NativeBrush
		/// in the core style package.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush AimedBrush { [Register ("getAimedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "")] get; [Register ("setAimedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "")] set; }
		/// <summary>
		/// Unlike the brush properties, this takes a NativeColor, not a NativeBrush.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Graphics.NativeColor FreezeOverlayColor { [Register ("getFreezeOverlayColor", "()Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;", "")] get; [Register ("setFreezeOverlayColor", "(Lcom/evsanix/datacapture/core/internal/sdk/common/graphics/NativeColor;)V", "")] set; }
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush SelectedBrush { [Register ("getSelectedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "")] get; [Register ("setSelectedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "")] set; }
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush SelectingBrush { [Register ("getSelectingBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "")] get; [Register ("setSelectingBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "")] set; }
		/// <summary>
		/// Bool properties use the JNI Z descriptor, and both getter and setter keep the Java
		/// get/set prefix, as in getShouldShowScanAreaGuides.
		/// </summary>
		public abstract bool ShouldShowScanAreaGuides { [Register ("getShouldShowScanAreaGuides", "()Z", "")] get; [Register ("setShouldShowScanAreaGuides", "(Z)V", "")] set; }
		public abstract bool ShowHints { [Register ("getShowHints", "()Z", "")] get; [Register ("setShowHints", "(Z)V", "")] set; }
		/// <summary>
		/// Get only, so the style cannot be changed through this binding. The type is the one in
		/// UI.Overlay, not the Unified enum of the same name.
		/// </summary>
		public abstract global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle Style { [Register ("getStyle", "()Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;", "")] get; }
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Style.NativeBrush TrackedBrush { [Register ("getTrackedBrush", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;", "")] get; [Register ("setTrackedBrush", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/style/NativeBrush;)V", "")] set; }
		/// <summary>
		/// Returns the core NativeDataCaptureOverlay for calls that take the general overlay type.
		/// </summary>
		[Register ("asDataCaptureOverlay", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.NativeDataCaptureOverlay AsDataCaptureOverlay ();
		[Register ("clearSelectedBarcodeBrushes", "()V", "")]
		public abstract void ClearSelectedBarcodeBrushes ();
	}
}
