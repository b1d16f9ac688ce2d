/*
 * Lets managed code call a Java camera object whose concrete Java class has no managed binding of
 * its own. Each override looks up its Java method in the shared static _members table using a
 * "name.signature" string. It then makes a virtual JNI call on this instance, so the Java object's
 * own implementation runs. Object results come back as JNI local references, which GetObject
 * adopts into managed wrappers; a Java null becomes a managed null. Object arguments are passed as
 * raw handles, with null sent as a zero handle, and each argument is kept reachable with
 * GC.KeepAlive until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {

	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper class is produced for this type, so the
	/// type attaches to the existing Java class named here instead of adding a Java subclass.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeAndroidCamera", DoNotGenerateAcw=true)]
	internal class NativeAndroidCameraInvoker : global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeAndroidCamera {

		/// <summary>
		/// The runtime calls this when wrapping an existing Java reference. transfer tells the base
		/// class whether this wrapper takes over the incoming reference (and later releases it) or
		/// leaves it to the caller.
		/// </summary>
		public NativeAndroidCameraInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One table is shared by all instances and keyed by the JNI class name, with this invoker
		/// recorded as the managed peer type. Method IDs are cached under their __id strings, so
		/// each Java method is resolved once rather than on every call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeAndroidCamera", typeof (NativeAndroidCameraInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing back this type's own table makes every JNI lookup done through this wrapper
			// resolve against the Java class named above.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The runtime compares an instance's type with this value to choose between virtual
			// and nonvirtual Java calls. Returning the peer type from _members means calls on this
			// invoker go virtually to the Java object.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='getApi' and count(parameter)=0]"
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi Api {
			// This ties the getter to the Java method getApi and its JNI signature. The third
			// argument names the handler used when Java calls into a managed override.
			[global::Android.Runtime.Register ("getApi", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;", "GetGetApiHandler")]
			get {
				// The key is the Java method name, a dot, and the JNI signature. It must match the
				// Java declaration exactly, or the method lookup fails at run time.
				const string __id = "getApi.()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;";
				// The null is the empty argument list. The call is virtual, so the Java object's
				// own getApi runs, and it returns a JNI local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the wrapper, which then takes care
				// of releasing it. A null from Java arrives as a zero handle and yields a null
				// return.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='getCurrentState' and count(parameter)=0]"
		public override unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState CurrentState {
			[global::Android.Runtime.Register ("getCurrentState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetCurrentStateHandler")]
			get {
				const string __id = "getCurrentState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
				// The signature declares FrameSourceState as an L...; object type, not an int, so
				// it comes back as a Java object reference and needs the same wrapping as any
				// other object.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Java is asked again on every read and nothing is cached here, so two reads can
				// differ if the Java state changes between them.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='getDesiredState' and count(parameter)=0]"
		public override unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState DesiredState {
			[global::Android.Runtime.Register ("getDesiredState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "GetGetDesiredStateHandler")]
			get {
				const string __id = "getDesiredState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
				// Like CurrentState, this value is read from Java on each access with no managed
				// caching.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='isTorchAvailable' and count(parameter)=0]"
		public override unsafe bool IsTorchAvailable {
			[global::Android.Runtime.Register ("isTorchAvailable", "()Z", "GetIsTorchAvailableHandler")]
			get {
				// ()Z is the JNI signature for no arguments returning boolean.
				const string __id = "isTorchAvailable.()Z";
				// The jboolean is returned directly as a bool, so there is no reference to wrap or
				// release.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='getPosition' and count(parameter)=0]"
		public override unsafe global::Evsanix.DataCapture.Core.Source.CameraPosition Position {
			[global::Android.Runtime.Register ("getPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "GetGetPositionHandler")]
			get {
				const string __id = "getPosition.()Lcom/evsanix/datacapture/core/source/CameraPosition;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// A null position from Java comes back as null, not as a default value.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraPosition> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeFrameSourceListener']]"
		[global::Android.Runtime.Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
		public override unsafe void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0)
		{
			const string __id = "addListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V";
			// try/finally keeps the argument reachable until the JNI call has returned, even when
			// the call throws.
			try {
				// The single argument slot is stack memory that is freed on return, so no heap
				// allocation is made per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the listener's JNI handle is sent, not a copy of the object. A null
				// listener becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This is a virtual void call. If the Java method throws, the Java exception
				// surfaces as a managed exception after the finally block has run.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without this, the GC could finalize p0 as soon as its handle was read and
				// release the Java reference while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='applySettingsAsyncAndroid' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeCameraSettings']]"
		[global::Android.Runtime.Register ("applySettingsAsyncAndroid", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetApplySettingsAsyncAndroid_Lcom_evsanix_datacapture_core_internal_module_source_NativeCameraSettings_Handler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture ApplySettingsAsyncAndroid (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings p0)
		{
			const string __id = "applySettingsAsyncAndroid.(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Unlike AddListenerAsync, this call returns a Java future object that the caller
				// can keep.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The future's local reference is handed to the NativeWrappedFuture wrapper. A
				// Java null return gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// This follows the same lifetime rule as AddListenerAsync: the settings wrapper
				// must outlive the Java call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='applyTorchStateAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.TorchState']]"
		[global::Android.Runtime.Register ("applyTorchStateAsync", "(Lcom/evsanix/datacapture/core/source/TorchState;)V", "GetApplyTorchStateAsync_Lcom_evsanix_datacapture_core_source_TorchState_Handler")]
		public override unsafe void ApplyTorchStateAsync (global::Evsanix.DataCapture.Core.Source.TorchState p0)
		{
			const string __id = "applyTorchStateAsync.(Lcom/evsanix/datacapture/core/source/TorchState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// TorchState is a Java enum object passed by handle. Passing null sends a Java
				// null, and the outcome is left to the Java implementation.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// This keeps the torch-state wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='asAbstractCamera' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asAbstractCamera", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeAbstractCamera;", "GetAsAbstractCameraHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeAbstractCamera AsAbstractCamera ()
		{
			const string __id = "asAbstractCamera.()Lcom/evsanix/datacapture/core/internal/module/source/NativeAbstractCamera;";
			// There are no arguments. The Java method decides which object it returns.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The result is wrapped as NativeAbstractCamera, and a Java null becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeAbstractCamera> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='asFrameSource' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asFrameSource", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;", "GetAsFrameSourceHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource AsFrameSource ()
		{
			const string __id = "asFrameSource.()Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSource;";
			// This is the same call shape as AsAbstractCamera, but it names a different Java
			// method and return type.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The result is wrapped as NativeFrameSource, and a Java null becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSource> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='onFrameOutputAndroid' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameData']]"
		[global::Android.Runtime.Register ("onFrameOutputAndroid", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V", "GetOnFrameOutputAndroid_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_Handler")]
		public override unsafe void OnFrameOutputAndroid (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData p0)
		{
			const string __id = "onFrameOutputAndroid.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the frame data's handle is passed; nothing is copied here. Java therefore
				// reads whatever the wrapped Java object currently holds.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The frame wrapper must stay alive until Java returns, or its Java reference
				// could be released mid-call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='removeListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeFrameSourceListener']]"
		[global::Android.Runtime.Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_source_NativeFrameSourceListener_Handler")]
		public override unsafe void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFrameSourceListener p0)
		{
			const string __id = "removeListenerAsync.(Lcom/evsanix/datacapture/core/internal/module/source/NativeFrameSourceListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This mirrors AddListenerAsync, with the same handle passing and null handling.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// This keeps the listener wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeCameraDelegate']]"
		[global::Android.Runtime.Register ("setDelegate", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate;)V", "GetSetDelegate_Lcom_evsanix_datacapture_core_internal_module_source_NativeCameraDelegate_Handler")]
		public override unsafe void SetDelegate (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegate p0)
		{
			const string __id = "setDelegate.(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null delegate is sent as a Java null. Whether that clears the delegate is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// This keeps the delegate wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='switchToDesiredStateAsyncAndroid' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.FrameSourceState']]"
		[global::Android.Runtime.Register ("switchToDesiredStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetSwitchToDesiredStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToDesiredStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0)
		{
			const string __id = "switchToDesiredStateAsyncAndroid.(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The target state is a Java enum object passed by handle, as in
				// ApplyTorchStateAsync.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call is virtual and returns a Java future as a local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The future is wrapped for the caller, and a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// This keeps the state wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeAndroidCamera']/method[@name='switchToInterruptingStateAsyncAndroid' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.FrameSourceState']]"
		[global::Android.Runtime.Register ("switchToInterruptingStateAsyncAndroid", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;", "GetSwitchToInterruptingStateAsyncAndroid_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture SwitchToInterruptingStateAsyncAndroid (global::Evsanix.DataCapture.Core.Source.FrameSourceState p0)
		{
			const string __id = "switchToInterruptingStateAsyncAndroid.(Lcom/evsanix/datacapture/core/source/FrameSourceState;)Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedFuture;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The state is passed by handle exactly as in SwitchToDesiredStateAsyncAndroid.
				// Only the Java method called is different.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call is virtual and returns a Java future as a local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The future is wrapped for the caller, and a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedFuture> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// This keeps the state wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

	}
}
