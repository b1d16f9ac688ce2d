/*
 * Gives the runtime a concrete C# type for Java NativeFrameSaveSession objects that have no
 * managed subclass, so such objects can be used from C#. Each override forwards to the Java method
 * of the same name through the invoker's own _members table, using a "name.signature" id. Java
 * then dispatches the call to whatever the object's real class implements. Object arguments go
 * across as raw handles, with Java null for a null argument, and stay reachable until the call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession", DoNotGenerateAcw=true)]
	internal class NativeFrameSaveSessionInvoker : NativeFrameSaveSession {
		/// <summary>
		/// Refers to the same Java class as the base table but is keyed to the invoker type, so
		/// ThresholdType below reports NativeFrameSaveSessionInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession", typeof (NativeFrameSaveSessionInvoker));

		/// <summary>
		/// With this override, every Invoke* call in this class goes through the invoker's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference. It allocates nothing on the
		/// Java side, and transfer decides whether the reference is adopted.
		/// </summary>
		public NativeFrameSaveSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='isCollectingFrames' and count(parameter)=0]"
		[Register ("isCollectingFrames", "()Z", "GetIsCollectingFramesHandler")]
		public override unsafe bool IsCollectingFrames {
			get {
				const string __id = "isCollectingFrames.()Z";
				// InvokeAbstractBooleanMethod calls the Java method virtually, so the result comes
				// from the object's actual Java class. The null means no arguments.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
		[Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public override unsafe void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0)
		{
			// The id joins the Java method name and its JNI signature, and the peer table looks up
			// the method ID from it.
			const string __id = "addListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V";
			try {
				// A single argument slot on the stack. It only needs to last for this call,
				// because JNI reads it during the invocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which Java sees as null. Otherwise the cast
				// to Java.Lang.Object exposes the handle of the listener's Java object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns. Without it the wrapper could be
				// collected mid-call and its handle released while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='addToContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
		[Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public override unsafe void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0)
		{
			// Same pattern as AddListenerAsync, with the context's handle as the only argument.
			const string __id = "addToContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler")]
		public override unsafe bool Empty ()
		{
			// Like IsCollectingFrames, this is a no-argument boolean call dispatched virtually on
			// the Java side.
			const string __id = "empty.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='removeFromContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
		[Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public override unsafe void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0)
		{
			// Same argument packing and keep-alive as AddToContext, aimed at removeFromContext.
			const string __id = "removeFromContext.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='removeListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
		[Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public override unsafe void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener? p0)
		{
			// Mirrors AddListenerAsync, with the same null handling and keep-alive, aimed at
			// removeListenerAsync.
			const string __id = "removeListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}
