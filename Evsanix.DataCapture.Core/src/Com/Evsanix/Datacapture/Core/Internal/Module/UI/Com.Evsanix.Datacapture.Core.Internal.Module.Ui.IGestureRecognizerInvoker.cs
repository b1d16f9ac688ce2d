/*
 * Lets managed code call the single method `a` on a Java object that implements the
 * GestureRecognizer interface, and lets Java call `a` on a managed implementation. The constructor
 * first checks that the handle really is an instance of the interface. It then keeps a global
 * reference to the object's concrete Java class, which is used for method lookup and as
 * ThresholdClass until Dispose releases it. Calling A passes both argument handles to the Java
 * object through JNI. The static n_ callback goes the other way: it turns raw Java handles into
 * managed peers and calls A on the managed instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/interface[@name='GestureRecognizer']"
	[Register ("com/evsanix/datacapture/core/internal/module/ui/GestureRecognizer", DoNotGenerateAcw=true)]
	internal class IGestureRecognizerInvoker : Java.Lang.Object, IGestureRecognizer {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose; zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Shared by every instance; it resolves the interface's JNI class and carries the managed
		/// peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/GestureRecognizer", typeof (IGestureRecognizerInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle, or a new wrapper, as the interface
		/// type; transfer decides who owns the passed reference.
		/// </summary>
		public static new IGestureRecognizer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGestureRecognizer> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a wrong object fails with
		/// InvalidCastException naming its actual Java class instead of failing later on a method
		/// call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.datacapture.core.internal.module.ui.GestureRecognizer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check makes repeated Dispose calls harmless, and the reset on the next step
			// keeps a stale reference from being deleted twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGestureRecognizerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid for the current JNI
			// frame; it is promoted to a global reference and the local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is cached in a static field, so later requests for the handler return this
		/// same instance.
		/// </summary>
		static Delegate cb_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_;
#pragma warning disable 0169
		static Delegate GetA_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_Handler ()
		{
			if (cb_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_ == null)
				cb_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_A_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_);
			return cb_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_;
		}

		/// <summary>
		/// Java reaches this static entry point with raw handles; none of them is owned here, hence
		/// DoNotTransfer, and null arguments become null managed values.
		/// </summary>
		static void n_A_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.IGestureRecognizer __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.IGestureRecognizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.GestureListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.GestureListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.EnumSet p1 = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_;
		public unsafe void A (Com.Evsanix.Datacapture.Core.Internal.Module.UI.GestureListener p0, Java.Util.EnumSet p1)
		{
			// The method ID is looked up once per instance against class_ref and reused; the name
			// and signature must match the Java method exactly.
			if (id_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_ == IntPtr.Zero)
				id_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/evsanix/datacapture/core/internal/module/ui/GestureListener;Ljava/util/EnumSet;)V");
			JValue* __args = stackalloc JValue [2];
			// A null argument is sent as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_a_Lcom_evsanix_datacapture_core_internal_module_ui_GestureListener_Ljava_util_EnumSet_, __args);
		}

	}
}
