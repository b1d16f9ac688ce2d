using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Capture {

	/// <summary>
	/// The capture mode that reads single barcodes from the frames of its context.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCapture", DoNotGenerateAcw=true)]
	public sealed class BarcodeCapture : global::Java.Lang.Object, IDataCaptureMode {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCapture", typeof (BarcodeCapture));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeCapture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("forDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;", "")]
		public static unsafe BarcodeCapture Create (DataCaptureContext dataCaptureContext, BarcodeCaptureSettings settings)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dataCaptureContext == null ? IntPtr.Zero : dataCaptureContext.Handle);
				__args [1] = new JniArgumentValue (settings == null ? IntPtr.Zero : settings.Handle);
				// With TransferLocalRef, the returned wrapper takes over the local reference from
				// the call.
				return global::Java.Lang.Object.GetObject<BarcodeCapture> (_members.StaticMethods.InvokeObjectMethod ("forDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds the wrappers until the call returns. Otherwise the GC could
				// finalize them after Handle was read and release the Java objects mid-call.
				GC.KeepAlive (dataCaptureContext);
				GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Enabled wraps isEnabled/setEnabled. Each get or set is a JNI call; nothing is cached
		/// here.
		/// </summary>
		public unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isEnabled.()Z", this, null); }
			[Register ("setEnabled", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Each read calls Java createRecommendedCameraSettings again.
		/// </summary>
		public static CameraSettings RecommendedCameraSettings => CreateRecommendedCameraSettings ();

		[Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
		internal static unsafe CameraSettings CreateRecommendedCameraSettings ()
		{
			return global::Java.Lang.Object.GetObject<CameraSettings> (_members.StaticMethods.InvokeObjectMethod ("createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("addListener", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", "")]
		public unsafe void AddListener (IBarcodeCaptureListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed through as a null Java reference.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addListener.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Mirrors AddListener, including passing null through as a null reference.
		/// </summary>
		[Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", "")]
		public unsafe void RemoveListener (IBarcodeCaptureListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeListener.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings", DoNotGenerateAcw=true)]
	public sealed class BarcodeCaptureSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings", typeof (BarcodeCaptureSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeCaptureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeCaptureSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and a second one must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so calls
			// back from that constructor find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Public factory, since the parameterless constructor is internal.
		/// </summary>
		public static BarcodeCaptureSettings Create () => new BarcodeCaptureSettings ();

		[Register ("enableSymbologies", "(Ljava/util/Set;)V", "")]
		public unsafe void EnableSymbologies (ICollection<Symbology> symbologies)
		{
			// Converts symbologies to a Java set local reference. It is deleted in finally even if
			// the call throws, so repeated calls do not use up local reference slots.
			IntPtr native_symbologies = JavaSet<Symbology>.ToLocalJniHandle (symbologies);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_symbologies);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbologies.(Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_symbologies);
			}
		}

	}

	[Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener", "", "Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListenerInvoker")]
	public partial interface IBarcodeCaptureListener : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The Register names are the Java camelCase names. Renaming the C# methods is fine, but
		/// changing these strings breaks dispatch.
		/// </summary>
		[Register ("onBarcodeScanned", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		void OnBarcodeScanned (BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData);

		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		void OnSessionUpdated (BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData);

		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		void OnObservationStarted (BarcodeCapture barcodeCapture);

		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		void OnObservationStopped (BarcodeCapture barcodeCapture);
	}
}
