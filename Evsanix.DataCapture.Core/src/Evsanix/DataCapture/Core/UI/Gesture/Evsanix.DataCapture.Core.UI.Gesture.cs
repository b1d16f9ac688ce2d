using System;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.UI.Gesture {

	[Register ("com/evsanix/datacapture/core/ui/gesture/FocusGesture", "", "Evsanix.DataCapture.Core.UI.Gesture.IFocusGestureInvoker")]
	public partial interface IFocusGesture : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Each Register signature must match the Java method exactly, or the call fails to resolve
		/// at runtime.
		/// </summary>
		[Register ("addListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", "")]
		void AddListener (IFocusGestureListener listener);

		[Register ("removeListener", "(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V", "")]
		void RemoveListener (IFocusGestureListener listener);

		[Register ("toJson", "()Ljava/lang/String;", "")]
		string ToJson ();

		/// <summary>
		/// The point carries its own unit, and it goes to Java unchanged.
		/// </summary>
		[Register ("triggerFocus", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "")]
		void TriggerFocus (PointWithUnit point);
	}

	[Register ("com/evsanix/datacapture/core/ui/gesture/FocusGestureListener", "", "Evsanix.DataCapture.Core.UI.Gesture.IFocusGestureListenerInvoker")]
	public partial interface IFocusGestureListener : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// The Java listener made for a gesture's events, raised with the given sender.
	/// </summary>
	internal sealed class IFocusGestureListenerImplementor : Java.Lang.Object, IFocusGestureListener {
		readonly object sender;

		/// <summary>
		/// One implementor is made per sender object, which is kept for raising the gesture's
		/// events.
		/// </summary>
		public IFocusGestureListenerImplementor (object sender)
		{
			this.sender = sender;
		}
	}

	[Register ("com/evsanix/datacapture/core/ui/gesture/ZoomGesture", "", "Evsanix.DataCapture.Core.UI.Gesture.IZoomGestureInvoker")]
	public partial interface IZoomGesture : IJavaObject, IJavaPeerable {
	}

	[Register ("com/evsanix/datacapture/core/ui/gesture/ZoomGestureListener", "", "Evsanix.DataCapture.Core.UI.Gesture.IZoomGestureListenerInvoker")]
	public partial interface IZoomGestureListener : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// This has the same shape as the focus implementor: a Java listener bound to one sender
	/// object.
	/// </summary>
	internal sealed class IZoomGestureListenerImplementor : Java.Lang.Object, IZoomGestureListener {
		readonly object sender;

		public IZoomGestureListenerImplementor (object sender)
		{
			this.sender = sender;
		}
	}
}
