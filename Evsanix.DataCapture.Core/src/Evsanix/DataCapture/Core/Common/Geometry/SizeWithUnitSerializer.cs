/*
 * Exposes a Java serializer singleton to .NET and turns a SizeWithUnit into a JSON string by
 * calling the static Java toJson method through JNI. All lookups go through the shared _members
 * table by name and signature string, and each string must match the Java class exactly. It
 * mirrors SizeWithAspectSerializer but takes the width-and-height form instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnitSerializer : global::Java.Lang.Object {


		/// <summary>
		/// Reads the Java static INSTANCE field on every access and wraps it. The wrapper takes
		/// over the local reference returned by the field read.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer Instance {
			get {
				const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle of this serializer.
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
		/// Wraps a Java object that already exists; transfer decides who owns the handle.
		/// </summary>
		internal SizeWithUnitSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit sizeWithUnit)
		{
			// This static call needs no serializer instance, and a null sizeWithUnit goes to Java
			// as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (sizeWithUnit == null ? IntPtr.Zero : ((global::Java.Lang.Object) sizeWithUnit).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument and its Java handle alive until toJson has returned.
				GC.KeepAlive (sizeWithUnit);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name for the field and method lookups above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer", typeof (SizeWithUnitSerializer));
	}
}
