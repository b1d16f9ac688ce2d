/*
 * A concrete subclass of the abstract trainer binding that wraps an existing Java trainer object
 * and implements each abstract method by calling the matching Java method through JNI. It lets the
 * abstract managed type stand for a Java instance that has no managed subclass behind it. Each
 * override packs its arguments into JNI values, calls the method by name and signature, and frees
 * any temporary references it made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Objectrecognition
{

	// Metadata.xml XPath class reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer", DoNotGenerateAcw=true)]
	internal class NativeObjectRecognitionTrainerInvoker : NativeObjectRecognitionTrainer {

		/// <summary>
		/// Returns this type's own member table, so base-class calls resolve with the wrapper as
		/// the managed peer type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Names the same Java class as the abstract type but records this wrapper as the managed
		/// peer type, which is what ThresholdType reports.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/objectrecognition/NativeObjectRecognitionTrainer", typeof (NativeObjectRecognitionTrainerInvoker));
		/// <summary>
		/// Wraps a handle the caller already has; the transfer value decides who owns the
		/// reference.
		/// </summary>
		public NativeObjectRecognitionTrainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='addTrainingImage' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData'] and parameter[2][@type='com.evsanix.datacapture.core.common.geometry.Rect'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addTrainingImage", "(Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;Lcom/evsanix/datacapture/core/common/geometry/Rect;Ljava/lang/String;)V", "GetAddTrainingImage_Lcom_evsanix_datacapture_core_internal_sdk_data_NativeFrameData_Lcom_evsanix_datacapture_core_common_geometry_Rect_Ljava_lang_String_Handler")]
		public override unsafe void AddTrainingImage (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData p0, global::Evsanix.DataCapture.Core.Common.Geometry.Rect p1, string p2)
		{
			// The managed string is copied into a new Java string local reference. It is deleted
			// in finally so that repeated calls from managed code do not pile up local references.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Calls the method on the wrapped Java object by name and signature. Null p0 or p1
				// go to Java as null references.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addTrainingImage.(Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;Lcom/evsanix/datacapture/core/common/geometry/Rect;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				// p0 and p1 are passed only as raw handles, so they are kept alive until the Java
				// call has finished.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='removeAllTrainingImages' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeAllTrainingImages", "()V", "GetRemoveAllTrainingImagesHandler")]
		public override unsafe void RemoveAllTrainingImages ()
		{
			// No arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("removeAllTrainingImages.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='resetDefaultTrainingImages' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resetDefaultTrainingImages", "()V", "GetResetDefaultTrainingImagesHandler")]
		public override unsafe void ResetDefaultTrainingImages ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("resetDefaultTrainingImages.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.evsanix.datacapture.core.internal.sdk.objectrecognition']/class[@name='NativeObjectRecognitionTrainer']/method[@name='train' and count(parameter)=0]"
		[global::Android.Runtime.Register ("train", "()V", "GetTrainHandler")]
		public override unsafe void Train ()
		{
			// Calls train on the wrapped Java object by name and signature.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("train.()V", this, null);
		}

	}
}
