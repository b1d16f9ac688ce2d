using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Style {

	/// <summary>
	/// How an overlay fills and outlines a shape: colours as Android ARGB ints.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/style/Brush", DoNotGenerateAcw=true)]
	public sealed class Brush : global::Java.Lang.Object {
		/// <summary>
		/// One peer-member table per class, keyed by the Java class name; the getters below resolve
		/// their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/style/Brush", typeof (Brush));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java brush; no public constructor is bound.
		/// </summary>
		internal Brush (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each read calls into Java; no value is cached on the managed side.
		/// </summary>
		public unsafe int FillColor {
			[Register ("getFillColor", "()I", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getFillColor.()I", this, null); }
		}

		public unsafe int StrokeColor {
			[Register ("getStrokeColor", "()I", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getStrokeColor.()I", this, null); }
		}

		public unsafe float StrokeWidth {
			[Register ("getStrokeWidth", "()F", "")]
			get { return _members.InstanceMethods.InvokeAbstractSingleMethod ("getStrokeWidth.()F", this, null); }
		}
	}
}
