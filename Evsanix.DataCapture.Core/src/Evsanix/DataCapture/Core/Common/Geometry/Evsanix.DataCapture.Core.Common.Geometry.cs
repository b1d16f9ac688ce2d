using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	/// <summary>
	/// These geometry types expose no members here. Each one only wraps a Java reference passed in
	/// through its internal constructor.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Point", DoNotGenerateAcw=true)]
	public sealed class Point : global::Java.Lang.Object {
		/// <summary>
		/// Each type resolves its own Java class. A copied binding must keep its own JNI name and
		/// typeof, or calls resolve against the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Point", typeof (Point));

		/// <summary>
		/// ThresholdClass and ThresholdType identify this exact binding to the runtime when it
		/// dispatches method calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Like Point, this is sealed, and its peer only comes from a Java reference.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/PointWithUnit", DoNotGenerateAcw=true)]
	public sealed class PointWithUnit : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/PointWithUnit", typeof (PointWithUnit));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal PointWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Rect", DoNotGenerateAcw=true)]
	public sealed class Rect : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Rect", typeof (Rect));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Like the other geometry types, a Size2 is only reached from Java and cannot be created in
	/// managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Size2", DoNotGenerateAcw=true)]
	public sealed class Size2 : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Size2", typeof (Size2));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Size2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithAspect", DoNotGenerateAcw=true)]
	public sealed class SizeWithAspect : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithAspect", typeof (SizeWithAspect));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal SizeWithAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
