/*
 * Exposes the Java abstract class NativeFrameSaveSession to C# and lets C# subclasses implement
 * it. Calls run in two directions. When Java calls one of the six registered methods on an object
 * whose peer is a managed subclass, the runtime fetches the connector named in that member's
 * Register attribute. The connector's cached delegate turns the JNI pointers back into managed
 * objects and calls the abstract member. Creating an instance from C# goes the other way: the
 * parameterless constructor builds the Java object through the shared _members table. All
 * instances share the static delegate fields and _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession", DoNotGenerateAcw=true)]
	public abstract class NativeFrameSaveSession : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI-callable wrapper around n_IsCollectingFrames. It stays null until the
		/// connector first runs and is then reused for every later request.
		/// </summary>
		static Delegate? cb_isCollectingFrames;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on IsCollectingFrames. The runtime looks it up
		/// by that name and nothing in C# calls it directly.
		/// </summary>
		static Delegate GetIsCollectingFramesHandler ()
		{
					// The delegate type fixes the native shape: two pointers in (the JNI
					// environment and the Java this) and a bool out, matching the "()Z" signature.
					if (cb_isCollectingFrames == null)
						cb_isCollectingFrames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCollectingFrames);
					return cb_isCollectingFrames;
		}
		/// <summary>
		/// Entry point from Java. It looks up the managed peer of the Java object without taking
		/// over the JNI reference, which stays with the caller, and returns that subclass's
		/// IsCollectingFrames value as the Java boolean.
		/// </summary>
		static bool n_IsCollectingFrames (IntPtr jnienv, IntPtr native__this)
			=> global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsCollectingFrames;
#pragma warning restore 0169
		/// <summary>
		/// Same caching scheme as cb_isCollectingFrames, here for the addListenerAsync callback.
		/// </summary>
		static Delegate? cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPL_V shape adds one object reference after the environment and this,
		/// and returns nothing, matching the one-argument void signature of addListenerAsync.
		/// </summary>
		static Delegate GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler ()
		{
					if (cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ == null)
						cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_);
					return cb_addListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
		}
		/// <summary>
		/// Runs when Java calls addListenerAsync on an object whose peer is a managed subclass.
		/// Both the target and the listener argument are turned into managed peers before the
		/// abstract method runs.
		/// </summary>
		static void n_AddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null argument comes back from GetObject as null. The null-forgiving operator
			// only silences the compiler warning, so the override still receives null.
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddListenerAsync (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the addToContext wrapper, filled on first use like the others.
		/// </summary>
		static Delegate? cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
#pragma warning disable 0169
		/// <summary>
		/// Connector reached by name from the Register attribute on AddToContext.
		/// </summary>
		static Delegate GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler ()
		{
					if (cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ == null)
						cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_);
					return cb_addToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
		}
		/// <summary>
		/// Converts the Java this and the context argument into managed peers with DoNotTransfer,
		/// so the JNI references keep their owner, then forwards to AddToContext.
		/// </summary>
		static void n_AddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the existing managed peer if this Java context already has one;
			// otherwise it wraps the reference in a new peer.
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddToContext (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the empty() wrapper.
		/// </summary>
		static Delegate? cb_empty;
#pragma warning disable 0169
		static Delegate GetEmptyHandler ()
		{
					// Like isCollectingFrames, empty takes no arguments and returns a boolean, so
					// it uses the same _JniMarshal_PP_Z shape.
					if (cb_empty == null)
						cb_empty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Empty);
					return cb_empty;
		}
		/// <summary>
		/// Calls the subclass's Empty method and hands its bool back to Java unchanged.
		/// </summary>
		static bool n_Empty (IntPtr jnienv, IntPtr native__this)
			=> global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Empty ();
#pragma warning restore 0169
		/// <summary>
		/// Cache for the removeFromContext wrapper.
		/// </summary>
		static Delegate? cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
#pragma warning disable 0169
		static Delegate GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler ()
		{
					if (cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ == null)
						cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_);
					return cb_removeFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
		}
		/// <summary>
		/// Mirror of the addToContext entry point: the same conversions, forwarding to
		/// RemoveFromContext instead.
		/// </summary>
		static void n_RemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveFromContext (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the removeListenerAsync wrapper.
		/// </summary>
		static Delegate? cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler ()
		{
					if (cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ == null)
						cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_);
					return cb_removeListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_;
		}
		/// <summary>
		/// Mirror of the addListenerAsync entry point. The listener argument is resolved the same
		/// way and passed to RemoveListenerAsync.
		/// </summary>
		static void n_RemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveListenerAsync (p0);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='isCollectingFrames' and count(parameter)=0]"
		[Register ("isCollectingFrames", "()Z", "GetIsCollectingFramesHandler")]
		public abstract bool IsCollectingFrames {
			// A C# subclass supplies the value that Java reads through the isCollectingFrames
			// connector. NativeFrameSaveSessionInvoker instead reads it from the Java
			// implementation.
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='addListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
		[Register ("addListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetAddListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public abstract void AddListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='addToContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
		[Register ("addToContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetAddToContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public abstract void AddToContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler")]
		public abstract bool Empty ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='removeFromContext' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.capture.NativeDataCaptureContext']]"
		[Register ("removeFromContext", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)V", "GetRemoveFromContext_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public abstract void RemoveFromContext (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/method[@name='removeListenerAsync' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSessionListener']]"
		[Register ("removeListenerAsync", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener;)V", "GetRemoveListenerAsync_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSessionListener_Handler")]
		public abstract void RemoveListenerAsync (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener p0);
		/// <summary>
		/// Peer member table keyed by the Java class name and this managed type. The overrides and
		/// the constructor below reach the Java class and its methods through it. It is created
		/// once, when the type is first initialized.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession", typeof (NativeFrameSaveSession));
		/// <summary>
		/// Raw JNI class reference for the Java class. It is declared new to hide the member of the
		/// same name on Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at this type's peer table instead of the one on Java.Lang.Object, so
		/// member lookups resolve against the framesave class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together name the Java class and the managed type this
		/// binding stands for. Java.Lang.Object compares them with an instance's runtime type to
		/// tell the bound type from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument tells the base whether
		/// this peer takes over the JNI reference or only borrows it.
		/// </summary>
		protected NativeFrameSaveSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSession']/constructor[@name='NativeFrameSaveSession' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeFrameSaveSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the Java side is already constructing this object and
			// the runtime is activating its managed peer. Returning early avoids creating a second
			// Java instance.
			if (Handle != IntPtr.Zero) {
				return;
			}
			const string __id = "()V";
			// Allocates the Java object for the runtime type of this, so a C# subclass gets an
			// instance of its own Java class rather than the abstract base. The null means the
			// "()V" constructor takes no arguments.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer takes ownership of the local reference returned by the allocation. This has
			// to happen before FinishCreateInstance, which reaches the Java object through this
			// peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object. Without it the Java
			// object would be allocated but never constructed.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
