/*
 * Binds the nested Java class FrameSource$DefaultImpls for use inside this assembly only, exposing
 * just the peer plumbing and no callable methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

using Evsanix.DataCapture.Core.Common;
namespace Evsanix.DataCapture.Core.Source
{
	/// <summary>
	/// The $ in the JNI name marks a nested Java class. The Register name and the _members name
	/// must stay identical.
	/// </summary>
	[Register ("com/evsanix/datacapture/core/source/FrameSource$DefaultImpls", DoNotGenerateAcw=true)]
	internal sealed class FrameSourceDefaultImpls : Java.Lang.Object {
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
		/// The only way to get an instance is for the runtime to wrap an existing Java object with
		/// this constructor.
		/// </summary>
		internal FrameSourceDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSource$DefaultImpls", typeof (FrameSourceDefaultImpls));
	}
}
