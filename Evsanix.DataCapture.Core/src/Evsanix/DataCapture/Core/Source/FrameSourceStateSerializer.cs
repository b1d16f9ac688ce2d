/*
 * Lets .NET code serialize a FrameSourceState to a JSON string through a static Java method called
 * over JNI. The shared _members table resolves the INSTANCE field and the toJson method. ToJson
 * passes the state's handle and turns the returned Java string into a .NET string, with no
 * instance needed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
	/// <summary>
	/// Binds to the named Java class. No Java wrapper is produced for this type, so the class must
	/// exist at run time.
	/// </summary>
	[Register ("com/evsanix/datacapture/core/source/FrameSourceStateSerializer", DoNotGenerateAcw=true)]
	public sealed class FrameSourceStateSerializer : Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used only by the runtime, to wrap a Java object that already exists.
		/// </summary>
		internal FrameSourceStateSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table keyed on the JNI class name, which has to match the Register attribute
		/// above.
		/// </summary>
		static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSourceStateSerializer", typeof (FrameSourceStateSerializer));

		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Source.FrameSourceStateSerializer Instance {
			get {
				// Each get reads the Java INSTANCE field and wraps it; the local reference is
				// handed to GetObject to release.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceStateSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/source/FrameSourceStateSerializer;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceStateSerializer']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.FrameSourceState']]"
		[Register ("toJson", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Source.FrameSourceState frameSourceState)
		{
			try {
				 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null state goes to Java as a null reference (IntPtr.Zero) rather than failing
				// on the managed side.
				__args [0] = new JniArgumentValue ((frameSourceState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSourceState).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Ljava/lang/String;", __args);
				// Converts the Java string result into a .NET string and frees its local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			// Keeps the state's wrapper alive until the Java call is finished, so its handle stays
			// valid throughout.
			GC.KeepAlive (frameSourceState);
			}
		}

	}
}
