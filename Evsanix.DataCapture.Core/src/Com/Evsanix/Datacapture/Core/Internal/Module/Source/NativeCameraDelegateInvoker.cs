/*
 * Lets C# code call a Java object that implements the NativeCameraDelegate interface, by
 * overriding each abstract member with a JNI call into that object. Each member follows the same
 * path. A constant id, made of the Java method name and its JNI signature, is resolved through the
 * shared _members table. Any arguments are packed into a stack-allocated JniArgumentValue array
 * and the call is dispatched virtually on the Java side. Object results are wrapped as managed
 * peers that take over the returned local reference. The class only wraps Java objects that
 * already exist: its single constructor takes a handle and never creates a Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']"
	[global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate", DoNotGenerateAcw=true)]
	internal class NativeCameraDelegateInvoker : global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegate {
		
		/// <summary>
		/// Shared by every instance. It ties the Java interface name to this class and caches the
		/// JNI method IDs that the __id strings below resolve to, so each Java method is looked up
		/// once instead of on every call. The type name must match the Java interface exactly or
		/// every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegate", typeof (NativeCameraDelegateInvoker));
		
		/// <summary>
		/// Gives the shared _members table to the Java.Lang.Object base, which uses it for the
		/// instance-method calls made through this wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Returns the managed type recorded in _members, which is this invoker class, for
		/// base-class code that needs the binding's own type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether the wrapper takes over handle or
		/// leaves it with the caller. With TransferLocalRef the wrapper keeps its own reference and
		/// releases the local one; with DoNotTransfer the caller keeps it.
		/// </summary>
		public NativeCameraDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi CameraApi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='getCameraApi' and count(parameter)=0]"
			[Register ("getCameraApi", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;", "GetGetCameraApiHandler")]
			get {
				// The id is the Java method name, a dot, then the JNI signature.
				// "()L...NativeCameraApi;" means no parameters and an object result of that class.
				// If either half changes, the lookup in _members misses.
				const string __id = "getCameraApi.()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraApi;";
			
				
				// InvokeAbstractObjectMethod dispatches virtually, so the implementation in the
				// Java object's own class runs. The null argument pointer matches the empty
				// parameter list.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which
				// releases it. A Java null arrives as a zero handle and gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public override unsafe global::Evsanix.DataCapture.Core.Source.CameraPosition CameraPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='getCameraPosition' and count(parameter)=0]"
			[Register ("getCameraPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "GetGetCameraPositionHandler")]
			get {
				const string __id = "getCameraPosition.()Lcom/evsanix/datacapture/core/source/CameraPosition;";
			
				
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The position comes back as a Java object reference, not a number, so it is
				// wrapped through GetObject and can be null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public override unsafe int CameraToNativeDeviceOrientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='getCameraToNativeDeviceOrientation' and count(parameter)=0]"
			[Register ("getCameraToNativeDeviceOrientation", "()I", "GetGetCameraToNativeDeviceOrientationHandler")]
			get {
				// The signature "()I" is a Java int. InvokeAbstractInt32Method returns it as a
				// plain C# int, with no wrapper and no reference to release.
				const string __id = "getCameraToNativeDeviceOrientation.()I";
			
				
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}
		
		public override unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Geometry.Size2> FrameResolutions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='getFrameResolutions' and count(parameter)=0]"
			[Register ("getFrameResolutions", "()Ljava/util/ArrayList;", "GetGetFrameResolutionsHandler")]
			get {
				// The Java method is declared to return java.util.ArrayList, not List. The
				// signature must name that class exactly for the lookup to match.
				const string __id = "getFrameResolutions.()Ljava/util/ArrayList;";
			
				
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// FromJniHandle takes ownership of the local reference and exposes the Java list
				// through IList<Size2>, with elements reached through that wrapper. A null Java
				// list gives null, not an empty list.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Core.Common.Geometry.Size2>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public override unsafe bool HasManualLensPositionControl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='hasManualLensPositionControl' and count(parameter)=0]"
			[Register ("hasManualLensPositionControl", "()Z", "GetHasManualLensPositionControlHandler")]
			get {
				const string __id = "hasManualLensPositionControl.()Z";
			
				
				// For a result whose signature ends in Z, InvokeAbstractBooleanMethod returns a C#
				// bool directly, so the boolean members here need no ownership handling.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public override unsafe bool HasNoFocusSystem {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='hasNoFocusSystem' and count(parameter)=0]"
			[Register ("hasNoFocusSystem", "()Z", "GetHasNoFocusSystemHandler")]
			get {
				const string __id = "hasNoFocusSystem.()Z";
			
				
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public override unsafe bool IsTorchAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='isTorchAvailable' and count(parameter)=0]"
			[Register ("isTorchAvailable", "()Z", "GetIsTorchAvailableHandler")]
			get {
				const string __id = "isTorchAvailable.()Z";
			
				
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public override unsafe global::Java.Util.EnumSet SupportedFocusModesBits {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='getSupportedFocusModesBits' and count(parameter)=0]"
			[Register ("getSupportedFocusModesBits", "()Ljava/util/EnumSet;", "GetGetSupportedFocusModesBitsHandler")]
			get {
				// The Java result is a raw java.util.EnumSet. It is wrapped as Java.Util.EnumSet
				// and the C# type says nothing about its element type.
				const string __id = "getSupportedFocusModesBits.()Ljava/util/EnumSet;";
			
				
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='bootUpWithSettings' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeCameraDelegateSettings'] and parameter[2][@type='com.evsanix.datacapture.core.internal.sdk.common.async.NativeWrappedPromise']]"
		[Register ("bootUpWithSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "GetBootUpWithSettings_Lcom_evsanix_datacapture_core_internal_module_source_NativeCameraDelegateSettings_Lcom_evsanix_datacapture_core_internal_sdk_common_async_NativeWrappedPromise_Handler")]
		public override unsafe void BootUpWithSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p1)
		{
			// Both parameters are objects, so the signature has two L...; entries. The argument
			// array below has exactly two slots, in the same order as those entries.
			const string __id = "bootUpWithSettings.(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V";
			try {
				// The stackalloc block lives only until this method returns. It is read only
				// during the JNI call below, so it must not be kept or handed out.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null wrapper is passed as IntPtr.Zero, which Java receives as null. Otherwise
				// the wrapper's current handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the wrappers reachable until after the JNI call. Without it the
				// GC could finalize p0 or p1 during the call and free the handles just copied into
				// __args.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='goToSleep' and count(parameter)=0]"
		[Register ("goToSleep", "()Z", "GetGoToSleepHandler")]
		public override unsafe bool GoToSleep ()
		{
			// BootUpWithSettings, StartWithSettings and WakeUp each take a promise. goToSleep
			// takes none and reports its outcome only through the returned bool.
			const string __id = "goToSleep.()Z";
			
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='setFixedLensPosition' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setFixedLensPosition", "(F)Z", "GetSetFixedLensPosition_FHandler")]
		public override unsafe bool SetFixedLensPosition (float p0)
		{
			const string __id = "setFixedLensPosition.(F)Z";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Example: SetFixedLensPosition(0.5f) puts 0.5f into the single slot as a JNI float,
			// matching the (F) in the signature. Primitives need no null check and no KeepAlive.
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='shouldMirrorAroundYAxis' and count(parameter)=0]"
		[Register ("shouldMirrorAroundYAxis", "()Z", "GetShouldMirrorAroundYAxisHandler")]
		public override unsafe bool ShouldMirrorAroundYAxis ()
		{
			const string __id = "shouldMirrorAroundYAxis.()Z";
			
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='shouldUseContinuous' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("shouldUseContinuous", "(Z)Z", "GetShouldUseContinuous_ZHandler")]
		public override unsafe bool ShouldUseContinuous (bool p0)
		{
			const string __id = "shouldUseContinuous.(Z)Z";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool argument goes to Java as a JNI boolean (Z), and the Java method's boolean
			// reply is returned unchanged.
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='shutDown' and count(parameter)=0]"
		[Register ("shutDown", "()V", "GetShutDownHandler")]
		public override unsafe void ShutDown ()
		{
			const string __id = "shutDown.()V";
			
			// This call has no arguments and no result, so the null argument pointer fits the
			// "()V" signature. A Java exception thrown by shutDown surfaces from this call as a
			// managed exception.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='startContinuousFocusInArea' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.Rect']]"
		[Register ("startContinuousFocusInArea", "(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z", "GetStartContinuousFocusInArea_Lcom_evsanix_datacapture_core_common_geometry_Rect_Handler")]
		public override unsafe bool StartContinuousFocusInArea (global::Evsanix.DataCapture.Core.Common.Geometry.Rect p0)
		{
			const string __id = "startContinuousFocusInArea.(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the Rect's Java handle is passed. Its coordinates are not read on the C#
				// side.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The return sits inside try, so the finally still runs after the boolean result
				// is obtained, and p0 stays alive until then.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='startSingleShotFocusInArea' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.Rect']]"
		[Register ("startSingleShotFocusInArea", "(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z", "GetStartSingleShotFocusInArea_Lcom_evsanix_datacapture_core_common_geometry_Rect_Handler")]
		public override unsafe bool StartSingleShotFocusInArea (global::Evsanix.DataCapture.Core.Common.Geometry.Rect p0)
		{
			// The marshalling is the same as in StartContinuousFocusInArea. Only the Java method
			// name in the id differs, and that alone selects which Java method runs.
			const string __id = "startSingleShotFocusInArea.(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='startWithSettings' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeCameraDelegateSettings'] and parameter[2][@type='com.evsanix.datacapture.core.internal.sdk.common.async.NativeWrappedPromise']]"
		[Register ("startWithSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "GetStartWithSettings_Lcom_evsanix_datacapture_core_internal_module_source_NativeCameraDelegateSettings_Lcom_evsanix_datacapture_core_internal_sdk_common_async_NativeWrappedPromise_Handler")]
		public override unsafe void StartWithSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p1)
		{
			// The parameter list and marshalling are the same as in BootUpWithSettings. The method
			// name in the id is what tells the two calls apart.
			const string __id = "startWithSettings.(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='updateSettings' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.source.NativeCameraDelegateSettings'] and parameter[2][@type='com.evsanix.datacapture.core.source.FrameSourceState']]"
		[Register ("updateSettings", "(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/source/FrameSourceState;)V", "GetUpdateSettings_Lcom_evsanix_datacapture_core_internal_module_source_NativeCameraDelegateSettings_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler")]
		public override unsafe void UpdateSettings (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraDelegateSettings p0, global::Evsanix.DataCapture.Core.Source.FrameSourceState p1)
		{
			// The second parameter is a FrameSourceState, not a NativeWrappedPromise. This call
			// passes the new settings together with a state value and gets nothing back.
			const string __id = "updateSettings.(Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings;Lcom/evsanix/datacapture/core/source/FrameSourceState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// FrameSourceState is cast to Java.Lang.Object to read its handle, so it must be a
				// Java-bound object type. A null state reaches Java as null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/interface[@name='NativeCameraDelegate']/method[@name='wakeUp' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.common.async.NativeWrappedPromise']]"
		[Register ("wakeUp", "(Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V", "GetWakeUp_Lcom_evsanix_datacapture_core_internal_sdk_common_async_NativeWrappedPromise_Handler")]
		public override unsafe void WakeUp (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Async.NativeWrappedPromise p0)
		{
			// Only the promise is passed; no settings object goes with this call.
			const string __id = "wakeUp.(Lcom/evsanix/datacapture/core/internal/sdk/common/async/NativeWrappedPromise;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		
	}
}
