using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Viewfinder {

	/// <summary>
	/// Only the handle is bound; no members of the Java viewfinder are exposed on the managed side.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/viewfinder/AimerViewfinder", DoNotGenerateAcw=true)]
	public sealed class AimerViewfinder : global::Java.Lang.Object, IViewfinder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/viewfinder/AimerViewfinder", typeof (AimerViewfinder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object; JniHandleOwnership says whether this wrapper takes over
		/// the reference.
		/// </summary>
		internal AimerViewfinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/core/ui/viewfinder/Viewfinder", "", "Evsanix.DataCapture.Core.UI.Viewfinder.IViewfinderInvoker")]
	public partial interface IViewfinder : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java viewfinder of a class that has no managed peer of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/viewfinder/Viewfinder", DoNotGenerateAcw=true)]
	internal class IViewfinderInvoker : global::Java.Lang.Object, IViewfinder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/viewfinder/Viewfinder", typeof (IViewfinderInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal IViewfinderInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// A rectangle guiding the user where to hold the code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder", DoNotGenerateAcw=true)]
	public sealed class RectangularViewfinder : global::Java.Lang.Object, IViewfinder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder", typeof (RectangularViewfinder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal RectangularViewfinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle;Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle;)V", "")]
		public unsafe RectangularViewfinder (RectangularViewfinderStyle style, RectangularViewfinderLineStyle lineStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle;Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle;)V";
			// Non-zero only when a Java object is already bound to this instance; then no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// One JNI slot per argument, in the order of the Java constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null style or line style is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (style == null ? IntPtr.Zero : style.Handle);
				__args [1] = new JniArgumentValue (lineStyle == null ? IntPtr.Zero : lineStyle.Handle);
				// SetHandle takes over the new local reference (TransferLocalRef) before
				// FinishCreateInstance runs, which binds the Java object to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles went to Java, so both arguments are kept alive until the call
				// returns; otherwise the GC could release them mid-call.
				GC.KeepAlive (style);
				GC.KeepAlive (lineStyle);
			}
		}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle", DoNotGenerateAcw=true)]
	public sealed class RectangularViewfinderLineStyle : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle", typeof (RectangularViewfinderLineStyle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal RectangularViewfinderLineStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("BOLD")]
		public static RectangularViewfinderLineStyle Bold {
			// Reads the Java static field on each access and turns the returned local reference
			// into its managed wrapper.
			get { return global::Java.Lang.Object.GetObject<RectangularViewfinderLineStyle> (_members.StaticFields.GetObjectValue ("BOLD.Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle", DoNotGenerateAcw=true)]
	public sealed class RectangularViewfinderStyle : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle", typeof (RectangularViewfinderStyle));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal RectangularViewfinderStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("ROUNDED")]
		public static RectangularViewfinderStyle Rounded {
			// Same lookup as Bold, for the ROUNDED constant.
			get { return global::Java.Lang.Object.GetObject<RectangularViewfinderStyle> (_members.StaticFields.GetObjectValue ("ROUNDED.Lcom/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}
}
