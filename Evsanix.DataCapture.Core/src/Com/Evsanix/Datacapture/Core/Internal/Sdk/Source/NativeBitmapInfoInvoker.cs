/*
 * Wraps Java objects whose class extends the abstract bitmap-info class but has no managed binding
 * of its own, so GetObject can still hand back a NativeBitmapInfo for them. It adds nothing beyond
 * its own member table and threshold type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapInfo']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo", DoNotGenerateAcw=true)]
	internal class NativeBitmapInfoInvoker : global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapInfo {

		public NativeBitmapInfoInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keeping a separate table means this invoker, not the abstract base, is the recorded
		/// managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo", typeof (NativeBitmapInfoInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
