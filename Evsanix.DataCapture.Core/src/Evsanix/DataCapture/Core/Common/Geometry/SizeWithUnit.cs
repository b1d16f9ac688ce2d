/*
 * Wraps a Java width-and-height object whose two sides are FloatWithUnit values, so .NET code can
 * build one and read its sides back through JNI. The public constructor creates the Java object in
 * several steps and binds its handle to this wrapper. The getters call the Java accessors and wrap
 * the objects they return. All member lookups go through the shared _members table by name and
 * signature string, and each string must match the Java declaration.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	/// <summary>
	/// <para>A two-dimensional measurement, consisting of a Width and a Height.</para>
	/// </summary>
	/// <java-name>com/evsanix/datacapture/core/common/geometry/SizeWithUnit</java-name>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnit", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnit : global::Java.Lang.Object {


		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle of the Java SizeWithUnit
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, for example one returned from a getter; transfer decides
		/// who owns the handle.
		/// </summary>
		internal SizeWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
		public unsafe SizeWithUnit (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit width, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit height)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set when this runs, the Java object exists and is bound to
			// this wrapper, so creating it again would make a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two slots follow the signature order: slot 0 holds width and slot 1 holds
				// height, so swapping them swaps the Java sides. A null side goes to Java as a
				// null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
				__args [1] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
				// Construction is split into three calls. StartCreateInstance yields the Java
				// object for the runtime type of this, SetHandle binds that local reference to the
				// wrapper, and FinishCreateInstance completes construction with the same
				// arguments. The three calls must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", this, __args);
			} finally {
				// Keeps both argument wrappers, and so their handles, alive until construction has
				// finished in Java.
				GC.KeepAlive (width);
				GC.KeepAlive (height);
			}
		}

		/// <summary>
		/// Calls getHeight, dispatched on the Java object, and wraps the FloatWithUnit it returns.
		/// Each read makes a JNI call rather than using a stored managed value.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Height {
			[Register ("getHeight", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				const string __id = "getHeight.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern as Height, through getWidth.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Width {
			[Register ("getWidth", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				const string __id = "getWidth.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this type to the Java SizeWithUnit class by JNI name for every constructor and
		/// getter lookup above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnit", typeof (SizeWithUnit));
	}
}
