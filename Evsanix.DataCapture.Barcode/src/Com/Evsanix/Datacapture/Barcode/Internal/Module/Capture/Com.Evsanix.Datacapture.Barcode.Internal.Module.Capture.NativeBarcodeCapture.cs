/*
 * Exposes a Java barcode-capture object to .NET as an abstract class, and lets managed subclasses
 * act as that Java type. Calls go both ways. The static Create calls a Java factory and wraps the
 * object it returns. When Java invokes an overridable method, the matching n_ method runs: it
 * looks up the managed peer for the Java handle, calls the abstract member, and turns any result
 * back into a JNI handle. Each Get…Handler method is named in a Register attribute, and lazily
 * builds and caches the delegate for its n_ method in a static cb_ field. All of them share one
 * static _members table, which resolves the Java class and its method IDs.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCapture : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the delegate for one Java-callable method, and starts null until
		/// its handler runs for the first time. The cached delegate stays referenced from this
		/// static field, so it is not collected while Java may still call through it.
		/// </summary>
		static Delegate? cb_getBarcodeCaptureLicenseInfo;
		static Delegate? cb_getContext;
		static Delegate? cb_isEnabled;
		static Delegate? cb_setEnabled_Z;
		static Delegate? cb_getPointOfInterest;
		static Delegate? cb_setPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
		static Delegate? cb_getSession;
		static Delegate? cb_addListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_;
		static Delegate? cb_applySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_;
		static Delegate? cb_asDataCaptureMode;
		static Delegate? cb_removeListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_;
		static Delegate? cb_setSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_;

		/// <summary>
		/// A managed subclass must supply this value; a Java call to getBarcodeCaptureLicenseInfo
		/// reaches it through n_GetBarcodeCaptureLicenseInfo. A null result reaches Java as a null
		/// reference.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureLicenseInfo? BarcodeCaptureLicenseInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='getBarcodeCaptureLicenseInfo' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBarcodeCaptureLicenseInfo", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureLicenseInfo;", "GetGetBarcodeCaptureLicenseInfoHandler")]
			get;
		}

		/// <summary>
		/// Read by Java through n_GetContext; whatever the override returns is handed back as a new
		/// local reference.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='getContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContext", "()Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;", "GetGetContextHandler")]
			get;
		}

		/// <summary>
		/// Both accessors can be called from Java, through n_IsEnabled and n_SetEnabled_Z. The JNI
		/// boolean maps directly to a .NET bool, so no handle conversion happens.
		/// </summary>
		public abstract bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='isEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Java reads and writes this through n_GetPointOfInterest and n_SetPointOfInterest_…. The
		/// setter can receive null when Java passes a null point.
		/// </summary>
		public abstract global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit? PointOfInterest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='getPointOfInterest' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPointOfInterest", "()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "GetGetPointOfInterestHandler")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='setPointOfInterest' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.PointWithUnit']]"
			[global::Android.Runtime.Register ("setPointOfInterest", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "GetSetPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_Handler")]
			set;
		}

		/// <summary>
		/// Returned to Java as a local reference by n_GetSession, or as null if the override
		/// returns null.
		/// </summary>
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSession? Session {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='getSession' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSession", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;", "GetGetSessionHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureListener']]"
		[global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_Handler")]
		public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='applySettingsWrapped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSettings']]"
		[global::Android.Runtime.Register ("applySettingsWrapped", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetApplySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture? ApplySettingsWrapped (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='asDataCaptureMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asDataCaptureMode", "()Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureMode;", "GetAsDataCaptureModeHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureMode? AsDataCaptureMode ();

		/// <summary>
		/// Java calls reach this through n_RemoveListenerAsync_…, which wraps the incoming listener
		/// handle before invoking the override.
		/// </summary>
		[global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_Handler")]
		public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='setSuccessFeedback' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeFeedback']]"
		[global::Android.Runtime.Register ("setSuccessFeedback", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeFeedback;)V", "GetSetSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_Handler")]
		public abstract void SetSuccessFeedback (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeFeedback p0);

		/// <summary>
		/// Raw handle of the Java class, taken from the shared _members table, for code in this
		/// assembly that needs the class reference directly.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this type's member table, so method lookups
		/// resolve against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks the point in the type hierarchy where dispatch
		/// should stay on this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is NativeBarcodeCapture itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every member in the class: it binds the JNI class name to this managed type
		/// and caches method IDs on first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture", typeof (NativeBarcodeCapture));

		/// <summary>
		/// Wraps a Java object that already exists, without creating a new one. The transfer value
		/// tells the base class whether to take ownership of the reference or only duplicate it.
		/// </summary>
		protected NativeBarcodeCapture (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/constructor[@name='NativeBarcodeCapture' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeBarcodeCapture () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this object, for example
			// when Java created the object and the runtime built the managed peer for it. Going on
			// would create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object with the no-argument constructor signature.
			// GetType() passes the runtime subclass, so the Java side is built for that subclass
			// rather than for this abstract type.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new local reference to this object. TransferLocalRef lets the base class
			// take over the reference and release the local one.
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This must run after SetHandle, because it runs the Java constructor on the object
			// this instance now owns.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Passed to the runtime by name from the Register attribute on BarcodeCaptureLicenseInfo.
		/// The null check means the delegate is built once and then reused from
		/// cb_getBarcodeCaptureLicenseInfo.
		/// </summary>
		static Delegate GetGetBarcodeCaptureLicenseInfoHandler ()
		{
			if (cb_getBarcodeCaptureLicenseInfo == null)
				cb_getBarcodeCaptureLicenseInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBarcodeCaptureLicenseInfo);
			return cb_getBarcodeCaptureLicenseInfo;
		}

		/// <summary>
		/// Entry point for Java's getBarcodeCaptureLicenseInfo. The first argument is the JNI
		/// environment and the second is the Java object being called.
		/// </summary>
		static IntPtr n_GetBarcodeCaptureLicenseInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object already bound to this Java handle. DoNotTransfer leaves
			// ownership of the incoming reference with the caller. The trailing ! only silences
			// the nullable warning and performs no check.
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureLicenseInfo? __ret = __this.BarcodeCaptureLicenseInfo;
			// Creates a new local reference for Java to receive, or IntPtr.Zero when the override
			// returned null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Same steps as n_GetBarcodeCaptureLicenseInfo: resolve the peer, read Context, return a
		/// local reference.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? __ret = __this.Context;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Returns the bool directly: the JNI boolean needs no handle conversion, unlike the
		/// object-returning callbacks.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Enabled;
			return __ret;
		}

		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// p0 is the boolean Java passed to setEnabled, and is assigned straight to the abstract
		/// Enabled setter.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enabled = p0;
		}

		static Delegate GetGetPointOfInterestHandler ()
		{
			if (cb_getPointOfInterest == null)
				cb_getPointOfInterest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPointOfInterest);
			return cb_getPointOfInterest;
		}

		static IntPtr n_GetPointOfInterest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit? __ret = __this.PointOfInterest;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetSetPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_Handler ()
		{
			if (cb_setPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ == null)
				cb_setPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_);
			return cb_setPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
		}

		/// <summary>
		/// native_p0 is the Java PointWithUnit handle; it is wrapped before the setter is invoked.
		/// </summary>
		static void n_SetPointOfInterest_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the argument handle without taking ownership, since Java still owns that local
			// reference. A zero handle yields null, and the ! does not prevent null from reaching
			// the setter.
			global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit? p0 = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PointOfInterest = p0;
		}

		static Delegate GetGetSessionHandler ()
		{
			if (cb_getSession == null)
				cb_getSession = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSession);
			return cb_getSession;
		}

		/// <summary>
		/// Same steps as the other getters: resolve the peer, read Session, return a new local
		/// reference or IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSession? __ret = __this.Session;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetAddListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_Handler ()
		{
			if (cb_addListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ == null)
				cb_addListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_);
			return cb_addListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_;
		}

		/// <summary>
		/// Wraps the Java listener and passes it to the override; nothing is returned to Java
		/// because the Java method returns void.
		/// </summary>
		static void n_AddListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddListenerAsync (p0);
		}

		/// <summary>
		/// This delegate type has three IntPtr parameters and an IntPtr result, because
		/// applySettingsWrapped both takes and returns an object.
		/// </summary>
		static Delegate GetApplySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler ()
		{
			if (cb_applySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ == null)
				cb_applySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ApplySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_);
			return cb_applySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_;
		}

		/// <summary>
		/// Resolves both the peer and the settings argument, then returns the override's future to
		/// Java as a local reference, or IntPtr.Zero if it is null.
		/// </summary>
		static IntPtr n_ApplySettingsWrapped_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture? __ret = __this.ApplySettingsWrapped (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		static Delegate GetAsDataCaptureModeHandler ()
		{
			if (cb_asDataCaptureMode == null)
				cb_asDataCaptureMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsDataCaptureMode);
			return cb_asDataCaptureMode;
		}

		/// <summary>
		/// Returns the result of AsDataCaptureMode() to Java as a new local reference.
		/// </summary>
		static IntPtr n_AsDataCaptureMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureMode? __ret = __this.AsDataCaptureMode ();
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCapture']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext'] and parameter[2][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSettings']]"
		[global::Android.Runtime.Register ("create", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture Create (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext context, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings settings)
		{
			// The method name and JNI signature joined by a dot form the key _members uses to find
			// and cache the static method ID. The signature must match the Java declaration
			// exactly.
			const string __id = "create.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;";
			try {
				// Two argument slots on the stack, in the order the Java signature declares them:
				// index 0 is the context and index 1 is the settings.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null context is sent as IntPtr.Zero, which Java receives as null; the same
				// rule applies to settings on the next line.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				// Calls the Java static factory. The result is a local reference that the caller
				// must take over or release.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// leaked. If a managed peer is already bound to that Java object, it may be the
				// one returned.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the context and settings wrappers alive until the Java call has finished.
				// Otherwise the collector could finalize them, and release their handles, while
				// Java is still using the raw handles passed in __args.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Built lazily and cached in its cb_ field, like every other handler in this class.
		/// </summary>
		static Delegate GetRemoveListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_Handler ()
		{
			if (cb_removeListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ == null)
				cb_removeListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_);
			return cb_removeListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_;
		}

		/// <summary>
		/// Mirrors the add-listener callback: wraps the Java listener without taking ownership and
		/// passes it to the override.
		/// </summary>
		static void n_RemoveListenerAsync_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveListenerAsync (p0);
		}

		/// <summary>
		/// The runtime finds this method by the name given in SetSuccessFeedback's Register
		/// attribute.
		/// </summary>
		static Delegate GetSetSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_Handler ()
		{
			if (cb_setSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_ == null)
				cb_setSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_);
			return cb_setSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_;
		}

		/// <summary>
		/// Wraps the Java feedback object and hands it to the abstract SetSuccessFeedback; nothing
		/// is returned to Java.
		/// </summary>
		static void n_SetSuccessFeedback_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeFeedback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeFeedback p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeFeedback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSuccessFeedback (p0);
		}

	}
}
#pragma warning restore 1591
