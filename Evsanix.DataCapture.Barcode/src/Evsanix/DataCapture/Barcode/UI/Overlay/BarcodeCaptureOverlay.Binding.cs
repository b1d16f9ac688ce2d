/*
 * Exposes a Java barcode capture overlay to .NET through JNI, using a shared JniPeerMembers table
 * that names the Java class and finds each field, constructor and method by its JNI signature
 * string. Accessors and static factories put their arguments into stack-allocated JniArgumentValue
 * arrays, passing IntPtr.Zero for null managed objects. Returned local references become managed
 * peers through GetObject. Strings are converted with JNIEnv.NewString and their local references
 * deleted in finally blocks, while managed argument objects are kept alive with GC.KeepAlive until
 * the call returns. The partial class adds validation and exception mapping on top of these
 * internal calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.UI;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
	[Register("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay", DoNotGenerateAcw = true)]
	public sealed partial class BarcodeCaptureOverlay : Java.Lang.Object, IDataCaptureOverlay
	{
		/// <summary>
		/// Binding metadata for the Java class, using the same class name as the Register
		/// attribute; every member below resolves its Java field or method through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay", typeof(BarcodeCaptureOverlay));

		[Register("DEFAULT_BRUSH")]
		[Obsolete("deprecated")]
		internal static Brush DefaultBrushInternal
		{
			get
			{
				// Looks up the static field by name plus type descriptor; GetObject with
				// TransferLocalRef takes over the returned local reference, so it is not released
				// here.
				var reference = _members.StaticFields.GetObjectValue("DEFAULT_BRUSH.Lcom/evsanix/datacapture/core/ui/style/Brush;");
				return GetObject<Brush>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw handle of the Java class, read from the same peer members table.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports the bound Java class and managed type to the Java.Lang.Object base.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		internal BarcodeCaptureOverlay(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;)V", "")]
		internal unsafe BarcodeCaptureOverlay(NativeBarcodeCaptureOverlay impl) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means this wrapper is bound to an existing Java object, so
			// creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
			{
				return;
			}

			const string signature = "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;)V";
			try
			{
				// One slot for the single constructor argument; a null impl is sent as a Java
				// null.
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(impl == null ? IntPtr.Zero : impl.Handle);
				// Creation is split in two: StartCreateInstance allocates the Java object,
				// SetHandle binds it to this wrapper, and only then FinishCreateInstance runs the
				// Java constructor.
				var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}
			finally
			{
				// Keeps impl reachable until the JNI calls finish, because only its raw handle was
				// copied into args.
				GC.KeepAlive(impl);
			}
		}

		public unsafe Brush Brush
		{
			[Register("getBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			get
			{
				// Dispatched virtually to the Java getter; a Java null comes back as a null Brush.
				var reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null);
				return GetObject<Brush>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// The brush is cast to Java.Lang.Object to read its handle; a null value is
					// passed on as a Java null.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod("setBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, args);
				}
				finally
				{
					GC.KeepAlive(value);
				}
			}
		}

		public unsafe bool ShouldShowScanAreaGuides
		{
			[Register("getShouldShowScanAreaGuides", "()Z", "")]
			get
			{
				// A primitive boolean comes back directly, so there is no reference to release.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod("getShouldShowScanAreaGuides.()Z", this, null);
			}
			[Register("setShouldShowScanAreaGuides", "(Z)V", "")]
			set
			{
				// The boolean is stored in args by value, so nothing needs GC.KeepAlive here.
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeAbstractVoidMethod("setShouldShowScanAreaGuides.(Z)V", this, args);
			}
		}

		public unsafe BarcodeCaptureOverlayStyle Style
		{
			[Register("getStyle", "()Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;", "")]
			get
			{
				// Read-only from .NET, because no setter is bound for the style.
				var reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getStyle.()Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;", this, null);
				return GetObject<BarcodeCaptureOverlayStyle>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe IViewfinder Viewfinder
		{
			[Register("getViewfinder", "()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", "")]
			get
			{
				// Called nonvirtually against this class's own Java method, unlike Brush, Style
				// and the guide flag, which use the abstract dispatch path.
				var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getViewfinder.()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", this, null);
				return GetObject<IViewfinder>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setViewfinder", "(Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;)V", "")]
			set
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod("setViewfinder.(Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;)V", this, args);
				}
				finally
				{
					GC.KeepAlive(value);
				}
			}
		}

		/// <summary>
		/// Static Java call that returns the default brush for the given style; a null style is
		/// passed as a Java null.
		/// </summary>
		[Register("defaultBrush", "(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe Brush DefaultBrushForStyle(BarcodeCaptureOverlayStyle style)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(style == null ? IntPtr.Zero : ((Java.Lang.Object)style).Handle);
				var reference = _members.StaticMethods.InvokeObjectMethod("defaultBrush.(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/core/ui/style/Brush;", args);
				return GetObject<Brush>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(style);
			}
		}

		[Register("fromJson", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
		internal static unsafe BarcodeCaptureOverlay FromJsonInternal(BarcodeCapture mode, string jsonData)
		{
			// Creates a local Java string reference outside the try block; the finally block
			// deletes it even when the Java call throws.
			IntPtr jsonHandle = JNIEnv.NewString(jsonData);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
				args[1] = new JniArgumentValue(jsonHandle);
				var reference = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", args);
				return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(jsonHandle);
				GC.KeepAlive(mode);
			}
		}

		/// <summary>
		/// Returns the raw Java object for a named property; GetProperty in the partial class
		/// converts Java numbers back to .NET values.
		/// </summary>
		[Register("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		internal unsafe Java.Lang.Object GetPropertyInternal(string name)
		{
			IntPtr nameHandle = JNIEnv.NewString(name);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nameHandle);
				var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getProperty.(Ljava/lang/String;)Ljava/lang/Object;", this, args);
				return GetObject<Java.Lang.Object>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nameHandle);
			}
		}

		/// <summary>
		/// Two-argument factory. Null arguments are forwarded as Java nulls rather than rejected
		/// here.
		/// </summary>
		[Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
		public static unsafe BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture, DataCaptureView view)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : ((Java.Lang.Object)view).Handle);
				var reference = _members.StaticMethods.InvokeObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", args);
				return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(barcodeCapture);
				GC.KeepAlive(view);
			}
		}

		/// <summary>
		/// Same as the two-argument Create, with style sent as the third JNI argument and kept
		/// alive with the others.
		/// </summary>
		[Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
		public static unsafe BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture, DataCaptureView view, BarcodeCaptureOverlayStyle style)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[3];
				args[0] = new JniArgumentValue(barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : ((Java.Lang.Object)view).Handle);
				args[2] = new JniArgumentValue(style == null ? IntPtr.Zero : ((Java.Lang.Object)style).Handle);
				var reference = _members.StaticMethods.InvokeObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", args);
				return GetObject<BarcodeCaptureOverlay>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(barcodeCapture);
				GC.KeepAlive(view);
				GC.KeepAlive(style);
			}
		}

		/// <summary>
		/// Accepts any Java object; the public SetProperty lets only Integer or Float reach this
		/// method.
		/// </summary>
		[Register("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		internal unsafe void SetPropertyInternal(string name, Java.Lang.Object value)
		{
			IntPtr nameHandle = JNIEnv.NewString(name);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(nameHandle);
				args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nameHandle);
				GC.KeepAlive(value);
			}
		}

		/// <summary>
		/// Applies JSON settings to this existing overlay, whereas FromJsonInternal builds a new
		/// overlay.
		/// </summary>
		[Register("updateFromJson", "(Ljava/lang/String;)V", "")]
		internal unsafe void UpdateFromJsonInternal(string jsonData)
		{
			IntPtr jsonHandle = JNIEnv.NewString(jsonData);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(jsonHandle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("updateFromJson.(Ljava/lang/String;)V", this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(jsonHandle);
			}
		}
	}
}
