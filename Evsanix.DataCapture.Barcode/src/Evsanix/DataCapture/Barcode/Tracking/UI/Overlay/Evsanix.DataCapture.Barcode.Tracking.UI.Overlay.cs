using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Tracking.UI.Overlay {

	/// <summary>
	/// A Java enum bound as a sealed class with no constants exposed. Values arrive only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle", DoNotGenerateAcw=true)]
	public sealed class BarcodeTrackingBasicOverlayStyle : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayStyle", typeof (BarcodeTrackingBasicOverlayStyle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeTrackingBasicOverlayStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener", "", "Evsanix.DataCapture.Barcode.Tracking.UI.Overlay.IBarcodeTrackingBasicOverlayListenerInvoker")]
	public partial interface IBarcodeTrackingBasicOverlayListener : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java object that implements the listener interface so .NET code can hold it as
	/// IBarcodeTrackingBasicOverlayListener. It uses the interface's JNI name.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener", DoNotGenerateAcw=true)]
	internal class IBarcodeTrackingBasicOverlayListenerInvoker : global::Java.Lang.Object, IBarcodeTrackingBasicOverlayListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/ui/overlay/BarcodeTrackingBasicOverlayListener", typeof (IBarcodeTrackingBasicOverlayListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Called by the runtime when a Java listener reference must be surfaced as the interface.
		/// </summary>
		internal IBarcodeTrackingBasicOverlayListenerInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// The Java listener made for the overlay's events, raised with the given sender.
	/// </summary>
	internal sealed class IBarcodeTrackingBasicOverlayListenerImplementor : Java.Lang.Object, IBarcodeTrackingBasicOverlayListener {
		readonly object sender;

		/// <summary>
		/// The sender is stored as given, including null.
		/// </summary>
		public IBarcodeTrackingBasicOverlayListenerImplementor (object sender)
		{
			this.sender = sender;
		}
	}
}
