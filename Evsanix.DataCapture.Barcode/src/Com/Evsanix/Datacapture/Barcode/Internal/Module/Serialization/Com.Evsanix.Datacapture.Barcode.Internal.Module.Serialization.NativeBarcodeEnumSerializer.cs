/*
 * Converts barcode-related Java option objects into their Java string forms by calling static Java
 * methods. Each conversion method marshals its single argument to a JNI handle, or to IntPtr.Zero
 * for null, and calls the matching static method through the shared _members table. It then
 * converts the returned Java string into a .NET string and keeps the argument alive until the call
 * ends. The abstract class is paired with an internal Invoker subclass, which gives the runtime a
 * concrete type to use when it must wrap a Java object of this class.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumSerializer", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeEnumSerializer : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, taken from the _members table for use elsewhere in this
		/// assembly.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes the base class's member lookups to this class's table, so static calls resolve
		/// against the serializer's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports NativeBarcodeEnumSerializer as the managed type registered for this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table shared by all static conversion methods, which caches each static method ID
		/// after its first lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumSerializer", typeof (NativeBarcodeEnumSerializer));

		/// <summary>
		/// Used when a Java reference already exists; transfer decides whether the base class takes
		/// ownership of it.
		/// </summary>
		protected NativeBarcodeEnumSerializer (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/constructor[@name='NativeBarcodeEnumSerializer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeBarcodeEnumSerializer () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Stops here if a Java object is already bound, so a second one is not created for the
			// same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object with the no-argument constructor for the runtime type.
			// SetHandle takes ownership of the local reference before FinishCreateInstance runs
			// the constructor.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='barcodeCaptureOverlayStyleToString'][@static='true']"
		[global::Android.Runtime.Register ("barcodeCaptureOverlayStyleToString", "(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Ljava/lang/String;", "")]
		public static unsafe string BarcodeCaptureOverlayStyleToString (global::Evsanix.DataCapture.Barcode.UI.Overlay.BarcodeCaptureOverlayStyle style)
		{
			// Lookup key: the Java method name plus its JNI signature, which takes one style
			// object and returns a String.
			const string __id = "barcodeCaptureOverlayStyleToString.(Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null style is sent as IntPtr.Zero, so the Java method receives null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// Calls the static Java method and receives a local reference to the resulting
				// Java string.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the Java string into a .NET string and takes over the local reference so
				// it is released. A null Java result comes back as null, because the ! only
				// silences the warning.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the style wrapper alive, and so its handle valid, until the Java call has
				// returned.
				global::System.GC.KeepAlive (style);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='barcodeSelectionBasicOverlayStyleToString'][@static='true']"
		[global::Android.Runtime.Register ("barcodeSelectionBasicOverlayStyleToString", "(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Ljava/lang/String;", "")]
		public static unsafe string BarcodeSelectionBasicOverlayStyleToString (global::Evsanix.DataCapture.Barcode.Selection.UI.Overlay.BarcodeSelectionBasicOverlayStyle style)
		{
			// Same path as BarcodeCaptureOverlayStyleToString, but keyed to the selection overlay
			// style method.
			const string __id = "barcodeSelectionBasicOverlayStyleToString.(Lcom/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (style);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='barcodeTrackingBasicOverlayStyleToString'][@static='true']"
		[global::Android.Runtime.Register ("barcodeTrackingBasicOverlayStyleToString", "(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Ljava/lang/String;", "")]
		public static unsafe string BarcodeTrackingBasicOverlayStyleToString (global::Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.BarcodeTrackingBasicOverlayStyle style)
		{
			// Same path again, but with the tracking overlay style's JNI signature.
			const string __id = "barcodeTrackingBasicOverlayStyleToString.(Lcom/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (style);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='compositeTypeToString'][@static='true']"
		[global::Android.Runtime.Register ("compositeTypeToString", "(Ljava/util/EnumSet;)Ljava/lang/String;", "")]
		public static unsafe string CompositeTypeToString (global::Java.Util.EnumSet compositeType)
		{
			// This signature takes a java.util.EnumSet, so the whole set is passed as one handle
			// and turned into one string.
			const string __id = "compositeTypeToString.(Ljava/util/EnumSet;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null set becomes IntPtr.Zero, and Java receives null rather than an empty set.
				__args [0] = new global::Java.Interop.JniArgumentValue ((compositeType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) compositeType).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (compositeType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='freezeBehaviorToString'][@static='true']"
		[global::Android.Runtime.Register ("freezeBehaviorToString", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;)Ljava/lang/String;", "")]
		public static unsafe string FreezeBehaviorToString (global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionFreezeBehavior behavior)
		{
			// Same marshaling steps, keyed to the selection freeze behavior method.
			const string __id = "freezeBehaviorToString.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((behavior == null) ? IntPtr.Zero : ((global::Java.Lang.Object) behavior).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (behavior);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.serialization']/class[@name='NativeBarcodeEnumSerializer']/method[@name='tapBehaviorToString'][@static='true']"
		[global::Android.Runtime.Register ("tapBehaviorToString", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;)Ljava/lang/String;", "")]
		public static unsafe string TapBehaviorToString (global::Evsanix.DataCapture.Barcode.Selection.Capture.BarcodeSelectionTapBehavior behavior)
		{
			// Same marshaling steps, keyed to the selection tap behavior method; the argument is
			// kept alive in the finally block.
			const string __id = "tapBehaviorToString.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((behavior == null) ? IntPtr.Zero : ((global::Java.Lang.Object) behavior).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (behavior);
			}
		}

	}

	/// <summary>
	/// A concrete subclass registered under the same Java class name. Because
	/// NativeBarcodeEnumSerializer is abstract, the runtime needs this class to wrap a Java
	/// instance of it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumSerializer", DoNotGenerateAcw=true)]
	internal class NativeBarcodeEnumSerializerInvoker : NativeBarcodeEnumSerializer {

		/// <summary>
		/// Returns the Invoker's own member table rather than the base class's one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Invoker type registered in this class's _members table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate table whose managed type is the Invoker, under the same Java class name as
		/// the base table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeEnumSerializer", typeof (NativeBarcodeEnumSerializerInvoker));

		/// <summary>
		/// The only constructor: it wraps an existing Java handle and passes the ownership decision
		/// on to the base class.
		/// </summary>
		public NativeBarcodeEnumSerializerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

}
#pragma warning restore 1591
