using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Area {

	[Register ("com/evsanix/datacapture/core/area/LocationSelection", "", "Evsanix.DataCapture.Core.Area.ILocationSelectionInvoker")]
	public partial interface ILocationSelection : IJavaObject, IJavaPeerable {
	}
}
