using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Overlay {

	[Register ("com/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay", "", "Evsanix.DataCapture.Core.UI.Overlay.IDataCaptureOverlayInvoker")]
	public partial interface IDataCaptureOverlay : IJavaObject, IJavaPeerable {
	}
}
