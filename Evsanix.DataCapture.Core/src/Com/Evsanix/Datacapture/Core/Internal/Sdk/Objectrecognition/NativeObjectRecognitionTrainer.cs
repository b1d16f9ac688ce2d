/*
 * Binds a Java object-recognition trainer class so that .NET code can call it and subclass it.
 * Managed code gets an instance from the static Create, which calls the Java factory, or builds a
 * managed subclass through the parameterless constructor. Each abstract method has a cached
 * delegate and a static n_ callback. Java reaches a managed override through these: the Register
 * attribute names the handler getter, the getter supplies the delegate, and the callback turns the
 * raw JNI handles into managed objects before it calls the override. All JNI lookups go through
 * the one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition
{

	// Metadata.xml XPath class reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']"
	[global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer", DoNotGenerateAcw = true)]
	public abstract class NativeObjectRecognitionTrainer : global::Java.Lang.Object
	{


		/// <summary>
		/// Returns the JNI class handle held by _members, which is the same handle ThresholdClass
		/// reports.
		/// </summary>
		internal static new IntPtr class_ref {

			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so calls made through the base
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding level stands for, so it can tell a subclass instance apart from a plain
		/// wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}



		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected NativeObjectRecognitionTrainer (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and shared by every instance: it pairs the JNI class name with this managed type,
		/// and every method and constructor lookup in the class goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer", typeof (NativeObjectRecognitionTrainer));

		// Metadata.xml XPath constructor reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/constructor[@name='NativeObjectRecognitionTrainer' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeObjectRecognitionTrainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base is passed IntPtr.Zero, so Handle is non-zero here only when a Java peer
			// already exists for this object; making another one would tie two Java objects to one
			// managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass have its own Java type instantiated.
				// The handle is set before FinishCreateInstance runs the Java constructor, so this
				// object already holds its Java reference during that constructor.
				// TransferLocalRef means the wrapper takes over the local reference.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		/// <summary>
		/// Holds the delegate for the three-argument addTrainingImage callback; it stays null until
		/// the handler getter first runs.
		/// </summary>
		static Delegate cb_addTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and reuses it afterwards. The cast matches the JNI
		/// shape: environment, this, three object references, void return.
		/// </summary>
		static Delegate GetAddTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_Handler ()
		{
			if (cb_addTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_ == null)
				cb_addTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_);
			return cb_addTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java when addTrainingImage runs on an instance whose managed type overrides
		/// it. DoNotTransfer leaves every incoming reference owned by the Java caller. The string
		/// is copied into a managed string before the call is passed on to the override.
		/// </summary>
		static void n_AddTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.DataCapture.Core.Common.Geometry.Rect p1 = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.AddTrainingImage (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='addTrainingImage' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData'] and parameter[2][@type='com.evsanix.datacapture.core.common.geometry.Rect'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addTrainingImage", "(Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;Lcom/evsanix/datacapture/core/common/geometry/Rect;Ljava/lang/String;)V", "GetAddTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_Handler")]
		public abstract void AddTrainingImage (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData p0, global::Evsanix.DataCapture.Core.Common.Geometry.Rect p1, string p2);

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='create' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
		[global::Android.Runtime.Register ("create", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer Create (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext context)
		{
			// A null context is passed to Java as a null reference, IntPtr.Zero. The returned
			// local reference is taken over by the wrapper through TransferLocalRef.
			try {
				 var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context reachable until the Java call returns, because only its raw handle
				// was passed and the collector could otherwise finalize it mid-call.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for removeAllTrainingImages, created lazily as the addTrainingImage one
		/// is.
		/// </summary>
		static Delegate cb_removeAllTrainingImages;
#pragma warning disable 0169
		static Delegate GetRemoveAllTrainingImagesHandler ()
		{
			if (cb_removeAllTrainingImages == null)
				cb_removeAllTrainingImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllTrainingImages);
			return cb_removeAllTrainingImages;
		}

		/// <summary>
		/// Entry point from Java: finds the managed instance for the Java this without taking
		/// ownership, then runs its override.
		/// </summary>
		static void n_RemoveAllTrainingImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllTrainingImages ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='removeAllTrainingImages' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeAllTrainingImages", "()V", "GetRemoveAllTrainingImagesHandler")]
		public abstract void RemoveAllTrainingImages ();

		/// <summary>
		/// Cached delegate for resetDefaultTrainingImages, filled on the handler's first call.
		/// </summary>
		static Delegate cb_resetDefaultTrainingImages;
#pragma warning disable 0169
		static Delegate GetResetDefaultTrainingImagesHandler ()
		{
			if (cb_resetDefaultTrainingImages == null)
				cb_resetDefaultTrainingImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetDefaultTrainingImages);
			return cb_resetDefaultTrainingImages;
		}

		/// <summary>
		/// Resolves the managed peer of the Java object and passes the call on to its
		/// ResetDefaultTrainingImages override.
		/// </summary>
		static void n_ResetDefaultTrainingImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetDefaultTrainingImages ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='resetDefaultTrainingImages' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resetDefaultTrainingImages", "()V", "GetResetDefaultTrainingImagesHandler")]
		public abstract void ResetDefaultTrainingImages ();

		/// <summary>
		/// Cached delegate for train; the getter creates it once with the no-argument void marshal
		/// shape.
		/// </summary>
		static Delegate cb_train;
#pragma warning disable 0169
		static Delegate GetTrainHandler ()
		{
			if (cb_train == null)
				cb_train = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Train);
			return cb_train;
		}

		/// <summary>
		/// Java-to-managed bridge for train: looks up the managed instance behind native__this and
		/// calls its Train override.
		/// </summary>
		static void n_Train (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition.NativeObjectRecognitionTrainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Train ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='train' and count(parameter)=0]"
		[global::Android.Runtime.Register ("train", "()V", "GetTrainHandler")]
		public abstract void Train ();
	}
}
