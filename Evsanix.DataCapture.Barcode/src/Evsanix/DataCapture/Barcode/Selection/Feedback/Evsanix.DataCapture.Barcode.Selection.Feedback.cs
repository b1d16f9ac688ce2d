using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback {

	/// <summary>
	/// DoNotGenerateAcw means the Java class already exists, so no Java wrapper class is emitted
	/// for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionFeedback : global::Java.Lang.Object {
		/// <summary>
		/// Every member below is looked up through this JNI class name and the "name.(signature)"
		/// strings. A typo fails only when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback", typeof (BarcodeSelectionFeedback));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Not cached. Every read calls into Java and wraps whatever that call returns.
		/// </summary>
		public static BarcodeSelectionFeedback DefaultFeedback => GetDefaultFeedback ();

		[Register ("defaultFeedback", "()Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;", "")]
		internal static unsafe BarcodeSelectionFeedback GetDefaultFeedback ()
		{
			return global::Java.Lang.Object.GetObject<BarcodeSelectionFeedback> (_members.StaticMethods.InvokeObjectMethod ("defaultFeedback.()Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Feedback.Feedback Selection {
			[Register ("getSelection", "()Lcom/evsanix/datacapture/core/common/feedback/Feedback;", "")]
			get { return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Feedback.Feedback> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelection.()Lcom/evsanix/datacapture/core/common/feedback/Feedback;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setSelection", "(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to Java as a null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSelection.(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V", this, __args);
				} finally {
					// Keeps value's wrapper, and so its Java reference, reachable until the call
					// returns. Without it the collector could release the handle mid-call.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
