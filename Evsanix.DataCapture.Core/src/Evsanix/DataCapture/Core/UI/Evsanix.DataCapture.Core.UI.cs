using System;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.UI.Overlay;

namespace Evsanix.DataCapture.Core.UI {

	/// <summary>
	/// The Android view that shows the camera preview and the overlays drawn over it.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/DataCaptureView", DoNotGenerateAcw=true)]
	public sealed class DataCaptureView : global::Java.Lang.Object {
		/// <summary>
		/// Overlay calls use InvokeAbstractVoidMethod, which dispatches virtually on the Java
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/DataCaptureView", typeof (DataCaptureView));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal DataCaptureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("addOverlay", "(Lcom/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay;)V", "")]
		public unsafe void AddOverlay (IDataCaptureOverlay overlay)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null overlay is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (overlay == null ? IntPtr.Zero : overlay.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addOverlay.(Lcom/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay;)V", this, __args);
			} finally {
				// Keeps the overlay peer alive until Java returns, so its handle stays valid
				// during the call.
				GC.KeepAlive (overlay);
			}
		}

		[Register ("removeOverlay", "(Lcom/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay;)V", "")]
		public unsafe void RemoveOverlay (IDataCaptureOverlay overlay)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null overlay is passed to Java as a null reference here as well.
				__args [0] = new JniArgumentValue (overlay == null ? IntPtr.Zero : overlay.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeOverlay.(Lcom/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay;)V", this, __args);
			} finally {
				// The overlay is kept alive for the duration of the Java call.
				GC.KeepAlive (overlay);
			}
		}
	}
}
