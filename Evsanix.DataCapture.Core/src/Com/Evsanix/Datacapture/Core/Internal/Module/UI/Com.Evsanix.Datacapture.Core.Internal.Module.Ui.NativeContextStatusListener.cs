/*
 * Abstract base for managed listeners that receive status and warning callbacks from Java. Java
 * reaches a managed subclass through the static n_ methods, whose handler getters are named in the
 * Register attributes on the abstract methods. Each n_ method turns the raw handles into managed
 * objects and calls the matching override. The default constructor creates the Java peer for the
 * instance. The internal Invoker subclass handles the opposite direction: it wraps a Java listener
 * created elsewhere and forwards both calls to Java through InvokeAbstractVoidMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']"
	[Register ("com/evsanix/datacapture/core/internal/module/ui/NativeContextStatusListener", DoNotGenerateAcw=true)]
	public abstract class NativeContextStatusListener : Java.Lang.Object {

		/// <summary>
		/// Delegate for the onStatusChanged callback, created on first request and then reused.
		/// </summary>
		static Delegate cb_onStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_;
#pragma warning disable 0169
		static Delegate GetOnStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_Handler ()
		{
			if (cb_onStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_ == null)
				cb_onStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_);
			return cb_onStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_;
		}

		/// <summary>
		/// Entry point for Java's onStatusChanged: it finds the managed peer of the receiver, wraps
		/// the status handle without taking ownership, and dispatches to the subclass override.
		/// </summary>
		static void n_OnStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeContextStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeContextStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeContextStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeContextStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the onWarningsChanged callback, created on first request and then reused.
		/// </summary>
		static Delegate cb_onWarningsChanged_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetOnWarningsChanged_Ljava_util_ArrayList_Handler ()
		{
			if (cb_onWarningsChanged_Ljava_util_ArrayList_ == null)
				cb_onWarningsChanged_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWarningsChanged_Ljava_util_ArrayList_);
			return cb_onWarningsChanged_Ljava_util_ArrayList_;
		}

		static void n_OnWarningsChanged_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeContextStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeContextStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java ArrayList is exposed as an IList of NativeError that wraps the Java list;
			// it does not own the handle, since Java still holds it.
			global::System.Collections.Generic.IList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeError> p0 = global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeError>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWarningsChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared member table for this class; the Invoker keeps its own table under the same Java
		/// name so its ThresholdType differs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeContextStatusListener", typeof (NativeContextStatusListener));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the gesture recognizer invoker, this uses the declared class from the member
			// table rather than the object's runtime class.
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed peer is built around an existing Java object, for example by the
		/// Invoker.
		/// </summary>
		protected NativeContextStatusListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']/constructor[@name='NativeContextStatusListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeContextStatusListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached to this instance, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The runtime type is passed so that a managed subclass is created as its own Java
			// type, which routes Java callbacks to its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef hands the local reference returned by creation to this object,
			// which keeps its own reference from then on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction by running the Java no-argument constructor on the new
			// instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']/method[@name='onStatusChanged' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.common.NativeContextStatus']]"
		[Register ("onStatusChanged", "(Lcom/evsanix/datacapture/core/internal/sdk/common/NativeContextStatus;)V", "GetOnStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_Handler")]
		public abstract void OnStatusChanged (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeContextStatus p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']/method[@name='onWarningsChanged' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[Register ("onWarningsChanged", "(Ljava/util/ArrayList;)V", "GetOnWarningsChanged_Ljava_util_ArrayList_Handler")]
		public abstract void OnWarningsChanged (global::System.Collections.Generic.IList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeError> p0);

	}

	/// <summary>
	/// Concrete wrapper used when Java passes a listener that has no managed subclass behind it;
	/// each abstract method is implemented by calling into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeContextStatusListener", DoNotGenerateAcw=true)]
	internal class NativeContextStatusListenerInvoker : NativeContextStatusListener {

		/// <summary>
		/// Takes the handle as given, with no type check before the base constructor runs.
		/// </summary>
		public NativeContextStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeContextStatusListener", typeof (NativeContextStatusListenerInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[EditorBrowsable (EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']/method[@name='onStatusChanged' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.common.NativeContextStatus']]"
		[global::Android.Runtime.Register ("onStatusChanged", "(Lcom/evsanix/datacapture/core/internal/sdk/common/NativeContextStatus;)V", "GetOnStatusChanged_Lcom_evsanix_datacapture_core_internal_sdk_common_NativeContextStatus_Handler")]
		public override unsafe void OnStatusChanged (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeContextStatus p0)
		{
			// The key joins the Java method name and JNI signature; it must match the Java
			// declaration exactly or the lookup fails.
			const string __id = "onStatusChanged.(Lcom/evsanix/datacapture/core/internal/sdk/common/NativeContextStatus;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null status is sent to Java as a zero handle, that is, null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle cannot be
				// finalized while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeContextStatusListener']/method[@name='onWarningsChanged' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register ("onWarningsChanged", "(Ljava/util/ArrayList;)V", "GetOnWarningsChanged_Ljava_util_ArrayList_Handler")]
		public override unsafe void OnWarningsChanged (global::System.Collections.Generic.IList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeError> p0)
		{
			const string __id = "onWarningsChanged.(Ljava/util/ArrayList;)V";
			// Builds a local Java list handle from the managed list; it must be freed on every
			// path, success or exception.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.NativeError>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary local reference created from p0 before the method returns,
				// even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
