/*
 * Exposes a Java serializer singleton to .NET and turns a SizeWithAspect into a JSON string by
 * calling the static Java toJson method through JNI. Every member reaches Java through the shared
 * _members table, which finds fields and methods by the name-and-signature strings written inline.
 * Those strings must match the Java class exactly or the lookup fails when the member is first
 * used. Results come back as JNI local references that the wrappers take over and release.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithAspectSerializer : global::Java.Lang.Object {


		/// <summary>
		/// Reads the Java static INSTANCE field on every access and wraps it. GetObject takes over
		/// the returned local reference, so nothing needs releasing here.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer Instance {
			get {
				const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref so that code bound to this type gets the JNI class handle of
		/// the serializer rather than that of java.lang.Object.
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
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the handle or leaves it with the caller.
		/// </summary>
		internal SizeWithAspectSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect sizeWithAspect)
		{
			// The call is static, so no serializer instance is needed, and a null argument goes to
			// Java as a null reference (IntPtr.Zero).
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (sizeWithAspect == null ? IntPtr.Zero : ((global::Java.Lang.Object) sizeWithAspect).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed argument, and with it its Java handle, alive until the JNI
				// call has returned.
				GC.KeepAlive (sizeWithAspect);
			}
		}

		/// <summary>
		/// Binds this managed type to its Java class by JNI name; every lookup in this class goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer", typeof (SizeWithAspectSerializer));
	}
}
