using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave {

	/// <summary>
	/// No Android callable wrapper is built for this type, so the Java class with exactly this name
	/// must exist at run time. Managed code can only wrap instances that Java hands over.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveConfiguration", DoNotGenerateAcw=true)]
	public class NativeBurstFrameSaveConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// This string must stay identical to the Register name above. The members cache resolves
		/// method IDs against it, and a mismatch only fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeBurstFrameSaveConfiguration", typeof (NativeBurstFrameSaveConfiguration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// ThresholdClass and ThresholdType let the base class tell a call on this exact type from
		/// a call on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance. The transfer argument says
		/// whether the wrapper takes over the incoming JNI reference.
		/// </summary>
		internal NativeBurstFrameSaveConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// A frame save session that records frames in sequence; NativeSequenceFrameSaveSessionInvoker
	/// wraps the Java ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeSequenceFrameSaveSession", DoNotGenerateAcw=true)]
	public abstract class NativeSequenceFrameSaveSession : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeSequenceFrameSaveSession", typeof (NativeSequenceFrameSaveSession));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Subclasses only wrap Java objects. Every connector string below is empty, so Java never
		/// calls into a managed override of these members.
		/// </summary>
		protected NativeSequenceFrameSaveSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		public abstract bool IsCollectingFrames { [Register ("isCollectingFrames", "()Z", "")] get; }
		/// <summary>
		/// The listener parameter accepts null. The JNI signature must match the Java method
		/// exactly, or the lookup fails when the method is first called.
		/// </summary>
		[Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "")]
		public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0);
		[Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "")]
		public abstract void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0);
		[Register ("asFrameSaveSession", "()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;", "")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession? AsFrameSaveSession ();
		[Register ("empty", "()Z", "")]
		public abstract bool Empty ();
		[Register ("flushPendingTasks", "()V", "")]
		public abstract void FlushPendingTasks ();
		[Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "")]
		public abstract void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0);
		[Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "")]
		public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0);
		[Register ("start", "()V", "")]
		public abstract void Start ();
		[Register ("stop", "()V", "")]
		public abstract void Stop ();
	}
}
