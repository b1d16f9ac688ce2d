using System;
using Android.Runtime;
using Java.Interop;

using System.Threading.Tasks;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Capture {

	/// <summary>
	/// Connects frame sources and capture modes; the native engine checks its licence key.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureContext", DoNotGenerateAcw=true)]
	public sealed class DataCaptureContext : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/capture/DataCaptureContext", typeof (DataCaptureContext));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal DataCaptureContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("forLicenseKey", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
		public static unsafe DataCaptureContext ForLicenseKey (string licenseKey)
		{
			// The Java string is a local reference owned here. The finally block deletes it
			// whether or not the call throws.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_licenseKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("forLicenseKey.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", __args);
				// TransferLocalRef hands the returned local reference to the managed peer, so it
				// is not deleted here.
				return global::Java.Lang.Object.GetObject<DataCaptureContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		/// <summary>
		/// Completes when Java runs the callback, once the frame source is attached.
		/// </summary>
		public Task SetFrameSourceAsync (IFrameSource frameSource)
		{
			var done = new TaskCompletionSource<bool> ();
			// The task completes only when Java runs this Runnable, and stays pending if Java
			// never does. Continuations may run on whichever thread Java calls from, and a second
			// run would make SetResult throw.
			SetFrameSourceInternal (frameSource, new Runnable (() => done.SetResult (true)));
			return done.Task;
		}

		[Register ("setFrameSource", "(Lcom/evsanix/datacapture/core/source/FrameSource;Ljava/lang/Runnable;)V", "")]
		internal unsafe void SetFrameSourceInternal (IFrameSource frameSource, Java.Lang.IRunnable whenDone)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null frame source or callback is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (frameSource == null ? IntPtr.Zero : frameSource.Handle);
				__args [1] = new JniArgumentValue (whenDone == null ? IntPtr.Zero : whenDone.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setFrameSource.(Lcom/evsanix/datacapture/core/source/FrameSource;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				// Keeps both managed peers alive until the Java call returns, so their handles
				// stay valid while it runs.
				GC.KeepAlive (frameSource);
				GC.KeepAlive (whenDone);
			}
		}
	}

	[Register ("com/evsanix/datacapture/core/capture/DataCaptureMode", "", "Evsanix.DataCapture.Core.Capture.IDataCaptureModeInvoker")]
	public partial interface IDataCaptureMode : IJavaObject, IJavaPeerable {
	}
}
