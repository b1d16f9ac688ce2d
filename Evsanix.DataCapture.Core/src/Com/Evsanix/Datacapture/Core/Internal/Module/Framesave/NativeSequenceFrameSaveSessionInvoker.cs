/*
 * Forwards each NativeSequenceFrameSaveSession operation from .NET to the Java object that the
 * wrapper holds: starting and stopping, adding and removing listeners, joining and leaving a
 * capture context, flushing pending tasks, and the Empty, IsCollectingFrames and
 * AsFrameSaveSession queries. Each override calls the Java method by name and JNI signature
 * through the _members table declared at the end, using virtual dispatch so the Java object's own
 * implementation runs. Reference arguments pass their existing handles, or zero for null, and are
 * kept alive until the call returns.
 */
using System;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave
{
	/// <summary>
	/// Registered under the Java class name so the runtime can wrap Java sessions that have no
	/// managed subclass.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeSequenceFrameSaveSession", DoNotGenerateAcw=true)]
	internal class NativeSequenceFrameSaveSessionInvoker : global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeSequenceFrameSaveSession {
		/// <summary>
		/// Wraps an existing Java session; transfer decides who owns the reference.
		/// </summary>
		public NativeSequenceFrameSaveSessionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Queries Java on every read; nothing is cached on the .NET side.
		/// </summary>
		public override unsafe bool IsCollectingFrames {
			[global::Android.Runtime.Register ("isCollectingFrames", "()Z", "GetIsCollectingFramesHandler")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isCollectingFrames.()Z", (this as global::Java.Interop.IJavaPeerable), null); }
		}


		/// <summary>
		/// The listener's existing handle is passed without creating a new reference, and a null
		/// listener reaches Java as null; the call returns when the Java method returns.
		/// </summary>
		[global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public override unsafe void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", (this as global::Java.Interop.IJavaPeerable), __args);
			} finally {
				// Keeps the listener alive until Java has returned, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Same argument handling as AddListenerAsync, with a capture context in place of a
		/// listener.
		/// </summary>
		[global::Android.Runtime.Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public override unsafe void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addToContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", (this as global::Java.Interop.IJavaPeerable), __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}


		[global::Android.Runtime.Register ("asFrameSaveSession", "()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;", "GetAsFrameSaveSessionHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession? AsFrameSaveSession ()
		{
			const string __id = "asFrameSaveSession.()Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		[global::Android.Runtime.Register ("empty", "()Z", "GetEmptyHandler")]
		public override unsafe bool Empty ()
		{
			const string __id = "empty.()Z";
			try {
				// Boolean result read straight from Java each time.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}


		[global::Android.Runtime.Register ("flushPendingTasks", "()V", "GetFlushPendingTasksHandler")]
		public override unsafe void FlushPendingTasks ()
		{
			const string __id = "flushPendingTasks.()V";
			try {
				// Void call with no arguments; any exception thrown by Java surfaces here.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		/// <summary>
		/// Mirrors AddToContext with the same null and keep-alive handling.
		/// </summary>
		[global::Android.Runtime.Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public override unsafe void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeFromContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", (this as global::Java.Interop.IJavaPeerable), __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Mirrors AddListenerAsync for removal; the listener passed in should be the one added
		/// earlier.
		/// </summary>
		[global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public override unsafe void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", (this as global::Java.Interop.IJavaPeerable), __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}


		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
		public override unsafe void Start ()
		{
			const string __id = "start.()V";
			try {
				// No-argument void call into Java; Start, Stop and FlushPendingTasks all follow
				// this pattern.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public override unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lookup table for the Java session class, bound to the invoker type; every override in
		/// this class resolves its Java method through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeSequenceFrameSaveSession", typeof (NativeSequenceFrameSaveSessionInvoker));
	}
}
