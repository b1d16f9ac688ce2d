using System;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture {

	/// <summary>
	/// A Java enum that exposes no constants here. Instances come only from wrapping references
	/// Java returns.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario", DoNotGenerateAcw=true)]
	public sealed class BarcodeTrackingScenario : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario", typeof (BarcodeTrackingScenario));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeTrackingScenario (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingListener", "", "Evsanix.DataCapture.Barcode.Tracking.Capture.IBarcodeTrackingListenerInvoker")]
	public partial interface IBarcodeTrackingListener : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Each name and signature must match the Java listener method exactly, or Java callbacks
		/// will not reach the implementation.
		/// </summary>
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;)V", "")]
		void OnObservationStarted (BarcodeTracking barcodeTracking);

		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;)V", "")]
		void OnObservationStopped (BarcodeTracking barcodeTracking);

		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTracking;Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		void OnSessionUpdated (BarcodeTracking barcodeTracking, BarcodeTrackingSession session, IFrameData frameData);
	}

	/// <summary>
	/// Carries OnObservationStarted's single argument unchanged for raising as a .NET event.
	/// </summary>
	public class ObservationStartedEventArgs : EventArgs {
		public ObservationStartedEventArgs (BarcodeTracking barcodeTracking)
		{
			BarcodeTracking = barcodeTracking;
		}

		public BarcodeTracking BarcodeTracking { get; }
	}

	/// <summary>
	/// Carries OnObservationStopped's single argument unchanged.
	/// </summary>
	public class ObservationStoppedEventArgs : EventArgs {
		public ObservationStoppedEventArgs (BarcodeTracking barcodeTracking)
		{
			BarcodeTracking = barcodeTracking;
		}

		public BarcodeTracking BarcodeTracking { get; }
	}

	/// <summary>
	/// Holds OnSessionUpdated's three arguments in the same order. frameData stays typed as the
	/// IFrameData interface.
	/// </summary>
	public class SessionUpdatedEventArgs : EventArgs {
		public SessionUpdatedEventArgs (BarcodeTracking barcodeTracking, BarcodeTrackingSession session, IFrameData frameData)
		{
			BarcodeTracking = barcodeTracking;
			Session = session;
			FrameData = frameData;
		}

		public BarcodeTracking BarcodeTracking { get; }
		public BarcodeTrackingSession Session { get; }
		public IFrameData FrameData { get; }
	}
}
