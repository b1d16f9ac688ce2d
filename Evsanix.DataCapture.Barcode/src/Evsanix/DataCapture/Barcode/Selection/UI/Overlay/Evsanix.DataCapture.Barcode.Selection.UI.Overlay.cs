using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Barcode.Selection.Capture;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay {

	/// <summary>
	/// Draws the barcodes a BarcodeSelection tracks, aims at and selects.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlay", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionBasicOverlay : global::Java.Lang.Object, IDataCaptureOverlay {
		/// <summary>
		/// The class name here and each signature string below must match the Java class exactly,
		/// or lookup fails at the first call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlay", typeof (BarcodeSelectionBasicOverlay));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this to wrap a reference that already exists in Java. transfer says
		/// whether the wrapper takes ownership of that reference. It is the only constructor and it
		/// is internal, so outside code gets instances from Create or from Java.
		/// </summary>
		internal BarcodeSelectionBasicOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Register name and signature, and the string passed to InvokeObjectMethod, must
		/// agree. Both list selection, view and style in that order.
		/// </summary>
		[Register ("newInstance", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlay;", "")]
		public static unsafe BarcodeSelectionBasicOverlay Create (BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style)
		{
			try {
				// One slot per JNI parameter. The slot count and order must follow the signature,
				// or Java reads the wrong argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (barcodeSelection == null ? IntPtr.Zero : barcodeSelection.Handle);
				__args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : view.Handle);
				__args [2] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// releases it. A zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<BarcodeSelectionBasicOverlay> (_members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlay;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three wrappers stay reachable until Java returns, even if the call throws,
				// so no handle can be released while in use.
				GC.KeepAlive (barcodeSelection);
				GC.KeepAlive (view);
				GC.KeepAlive (style);
			}
		}

		/// <summary>
		/// The four DefaultXBrushForStyle methods differ only in the Java method called. Each asks
		/// Java for the default brush of one state under the given style. The result does not
		/// change this overlay.
		/// </summary>
		[Register ("defaultAimedBrushForStyle", "(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe Brush DefaultAimedBrushForStyle (BarcodeSelectionBasicOverlayStyle style)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				return global::Java.Lang.Object.GetObject<Brush> (_members.StaticMethods.InvokeObjectMethod ("defaultAimedBrushForStyle.(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (style);
			}
		}

		[Register ("defaultSelectedBrushForStyle", "(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe Brush DefaultSelectedBrushForStyle (BarcodeSelectionBasicOverlayStyle style)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				return global::Java.Lang.Object.GetObject<Brush> (_members.StaticMethods.InvokeObjectMethod ("defaultSelectedBrushForStyle.(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (style);
			}
		}

		[Register ("defaultSelectingBrushForStyle", "(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe Brush DefaultSelectingBrushForStyle (BarcodeSelectionBasicOverlayStyle style)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				return global::Java.Lang.Object.GetObject<Brush> (_members.StaticMethods.InvokeObjectMethod ("defaultSelectingBrushForStyle.(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (style);
			}
		}

		[Register ("defaultTrackedBrushForStyle", "(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe Brush DefaultTrackedBrushForStyle (BarcodeSelectionBasicOverlayStyle style)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				return global::Java.Lang.Object.GetObject<Brush> (_members.StaticMethods.InvokeObjectMethod ("defaultTrackedBrushForStyle.(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (style);
			}
		}

		/// <summary>
		/// Each get and set crosses into Java with nothing cached on the managed side, so a read
		/// reflects what Java holds at that moment.
		/// </summary>
		public unsafe Brush AimedBrush {
			[Register ("getAimedBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			get { return global::Java.Lang.Object.GetObject<Brush> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAimedBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setAimedBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setAimedBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, __args);
				} finally {
					// Same reason as in the constructor call: the brush's handle must outlive the
					// JNI call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush, bound to the selected-state Java accessors.
		/// </summary>
		public unsafe Brush SelectedBrush {
			[Register ("getSelectedBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			get { return global::Java.Lang.Object.GetObject<Brush> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelectedBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setSelectedBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSelectedBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush, bound to the selecting-state Java accessors.
		/// </summary>
		public unsafe Brush SelectingBrush {
			[Register ("getSelectingBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			get { return global::Java.Lang.Object.GetObject<Brush> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelectingBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setSelectingBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSelectingBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same pattern as AimedBrush, bound to the tracked-state Java accessors.
		/// </summary>
		public unsafe Brush TrackedBrush {
			[Register ("getTrackedBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			get { return global::Java.Lang.Object.GetObject<Brush> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTrackedBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setTrackedBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setTrackedBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// A boolean is passed by value, not as a handle, so no try/finally or GC.KeepAlive is
		/// needed.
		/// </summary>
		public unsafe bool ShouldShowHints {
			[Register ("getShouldShowHints", "()Z", "")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getShouldShowHints.()Z", this, null); }
			[Register ("setShouldShowHints", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setShouldShowHints.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Same shape as ShouldShowHints. Only the Java accessor names differ.
		/// </summary>
		public unsafe bool ShouldShowScanAreaGuides {
			[Register ("getShouldShowScanAreaGuides", "()Z", "")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getShouldShowScanAreaGuides.()Z", this, null); }
			[Register ("setShouldShowScanAreaGuides", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setShouldShowScanAreaGuides.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Only a getter is bound, so the viewfinder cannot be replaced from this side. It is
		/// wrapped as the IViewfinder interface type.
		/// </summary>
		public unsafe IViewfinder Viewfinder {
			[Register ("getViewfinder", "()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", "")]
			get { return global::Java.Lang.Object.GetObject<IViewfinder> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getViewfinder.()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}

	/// <summary>
	/// A Java enum bound as a sealed class. Its values come from static fields, so they are not
	/// compile-time constants and cannot be case labels.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionBasicOverlayStyle : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle", typeof (BarcodeSelectionBasicOverlayStyle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionBasicOverlayStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("FRAME")]
		public static BarcodeSelectionBasicOverlayStyle Frame {
			// Reads the FRAME static field on every access instead of caching it.
			get { return global::Java.Lang.Object.GetObject<BarcodeSelectionBasicOverlayStyle> (_members.StaticFields.GetObjectValue ("FRAME.Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}
}
