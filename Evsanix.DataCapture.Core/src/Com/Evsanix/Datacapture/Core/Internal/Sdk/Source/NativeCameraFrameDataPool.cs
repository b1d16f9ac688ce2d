/*
 * Wraps a Java pool that takes frame-data objects back through returnToPool. A subclass written in
 * C# implements ReturnToPool and is reached from Java through a cached delegate and a callback
 * that wraps both the pool and the frame argument as managed peers. A Java pool with no managed
 * subclass is wrapped by NativeCameraFrameDataPoolInvoker, which forwards ReturnToPool to Java.
 * NativeCameraFrameData's factories pass a pool to Java by its handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameDataPool']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool", DoNotGenerateAcw=true)]
	public abstract class NativeCameraFrameDataPool : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java pool class, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base table; the invoker replaces it with a table of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class and type both come from _members, so the runtime compares them
			// against the same Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java pool object. The transfer argument says whether the reference is
		/// taken over.
		/// </summary>
		protected NativeCameraFrameDataPool (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameDataPool']/constructor[@name='NativeCameraFrameDataPool' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeCameraFrameDataPool () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Using GetType() gives a managed subclass its own Java counterpart, so Java's
			// returnToPool reaches the subclass override.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the new object before FinishCreateInstance completes construction
			// on this peer.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for returnToPool, built on first use and then reused.
		/// </summary>
		static Delegate? cb_returnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ReturnToPool. The runtime asks it for the callback
		/// when a managed subclass registers its native methods.
		/// </summary>
		static Delegate GetReturnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_Handler ()
		{
			if (cb_returnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_ == null)
				cb_returnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReturnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_);
			return cb_returnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_;
		}

		/// <summary>
		/// Entry point from Java, with native_p0 as the frame-data object being handed back.
		/// </summary>
		static void n_ReturnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameDataPool> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking over Java's reference. A null Java argument
			// arrives as null, which the override has to accept.
			var p0 = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ReturnToPool (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameDataPool']/method[@name='returnToPool' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameData']]"
		[global::Android.Runtime.Register ("returnToPool", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V", "GetReturnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_Handler")]
		public abstract void ReturnToPool (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? p0);

		/// <summary>
		/// Table keyed to the Java pool class and to this managed type; the constructor resolves
		/// its method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool", typeof (NativeCameraFrameDataPool));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameDataPool']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool", DoNotGenerateAcw=true)]
	internal class NativeCameraFrameDataPoolInvoker : NativeCameraFrameDataPool {

		/// <summary>
		/// Used for Java pool objects of this class that have no more specific managed type.
		/// </summary>
		public NativeCameraFrameDataPoolInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The invoker's own table, used for the returnToPool call below.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameDataPool']/method[@name='returnToPool' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameData']]"
		[global::Android.Runtime.Register ("returnToPool", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V", "GetReturnToPool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraFrameData_Handler")]
		public unsafe override void ReturnToPool (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? p0)
		{
			// Lookup key: the Java method name plus its JNI signature, which takes one frame-data
			// object and returns nothing.
			const string __id = "returnToPool.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null frame is sent as a null Java reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual Java call, so the concrete pool class's returnToPool runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame's wrapper, and therefore its handle, alive until Java returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Keyed to the invoker type, so the method IDs resolved here belong to
		/// NativeCameraFrameDataPoolInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool", typeof (NativeCameraFrameDataPoolInvoker));
	}
}
