/*
 * Exposes a Java serializer class to C# through JNI, with every member resolving against one
 * shared peer-member table, `_members`, keyed by the Java class name. Instance reads the Java
 * static INSTANCE field and wraps it as a managed object. ToJson passes a VideoResolution handle
 * to the Java static toJson method and turns the returned Java string into a .NET string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='VideoResolutionSerializer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/VideoResolutionSerializer", DoNotGenerateAcw=true)]
	public sealed class VideoResolutionSerializer : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='VideoResolutionSerializer']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static VideoResolutionSerializer Instance {
			get {
				// The field is fetched again on each get, and TransferLocalRef gives the wrapper
				// ownership of the returned local JNI reference.
				return global::Java.Lang.Object.GetObject<VideoResolutionSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/source/VideoResolutionSerializer;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, where transfer tells whether the
		/// wrapper now owns javaReference.
		/// </summary>
		internal VideoResolutionSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("toJson", "(Lcom/evsanix/datacapture/core/source/VideoResolution;)Ljava/lang/String;", "")]
		public unsafe static string? ToJson (global::Evsanix.DataCapture.Core.Source.VideoResolution? videoResolution)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((videoResolution == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoResolution).Handle);
				// The method name and JNI signature in this string must match the Java method
				// exactly, or the lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/source/VideoResolution;)Ljava/lang/String;", __args);
				// Takes ownership of the returned local reference while copying it into a managed
				// string, and a Java null comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper reachable until the Java call has returned, so its
				// handle stays valid during the call.
				global::System.GC.KeepAlive (videoResolution);
			}
		}

		/// <summary>
		/// The static initializer sets this table before any static member above can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/VideoResolutionSerializer", typeof (VideoResolutionSerializer));
	}
}
