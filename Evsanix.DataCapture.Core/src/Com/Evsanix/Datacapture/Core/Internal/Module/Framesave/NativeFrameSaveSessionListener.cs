/*
 * Exposes the Java abstract listener class for frame save sessions to C#, so a C# subclass can
 * receive its four callbacks: frame save success, frame save failure, observation started and
 * observation stopped. When Java calls one of them on a listener whose peer is managed, the
 * runtime fetches the connector named in that method's Register attribute. The connector's cached
 * delegate resolves the listener and session into managed peers, copies any Java string into a C#
 * string, and calls the abstract method. Creating a listener from C# builds the matching Java
 * object through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Framesave {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener", DoNotGenerateAcw=true)]
	public abstract class NativeFrameSaveSessionListener : global::Java.Lang.Object {
		/// <summary>
		/// Peer member table for the listener's Java class. The property overrides and the
		/// constructor reach the Java side through it, and every listener instance shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSessionListener", typeof (NativeFrameSaveSessionListener));
		/// <summary>
		/// Raw JNI class reference, declared new to hide the member of the same name on
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes member lookups for this type resolve against the listener class rather than the
		/// base Java.Lang.Object table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, names the class this binding stands for, so Java.Lang.Object can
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
		/// Wraps an existing Java listener. The transfer argument decides whether the peer takes
		/// over the JNI reference or only borrows it.
		/// </summary>
		protected NativeFrameSaveSessionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']/constructor[@name='NativeFrameSaveSessionListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeFrameSaveSessionListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is activating the managed peer of a
			// listener that Java is constructing. In that case no second Java object may be
			// created.
			if (Handle != IntPtr.Zero) {
				return;
			}
			const string __id = "()V";
			// Uses the runtime type of this, so a C# subclass gets an instance of its own Java
			// class, which is what lets Java deliver the callbacks back to it.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes ownership of the local reference from the allocation before the constructor
			// call below, which reaches the object through this peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object, completing creation.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cache for the onFrameSaveFailure wrapper. It is null until the connector first runs and
		/// is reused afterwards.
		/// </summary>
		static Delegate? cb_onFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLLJ_V shape takes the environment, this, two object references (the
		/// session and the string) and a 64-bit long, and returns nothing. This matches the
		/// "(…;Ljava/lang/String;J)V" signature.
		/// </summary>
		static Delegate GetOnFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_JHandler ()
		{
					if (cb_onFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J == null)
						cb_onFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_OnFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J);
					return cb_onFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J;
		}

		/// <summary>
		/// Entry point from Java for a failed frame save. The listener and the session are resolved
		/// into managed peers, the string is copied, and p2 passes through as a plain 64-bit value
		/// needing no conversion.
		/// </summary>
		static void n_OnFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// If the Java session has no managed peer yet, GetObject wraps it in a new one. The
			// null-forgiving operator does not stop a Java null from arriving as null.
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string into a new C# string and returns null for a
			// Java null, hence string?. DoNotTransfer leaves the local reference with the JNI
			// caller.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The override runs on whatever thread Java used to deliver the callback.
			__this.OnFrameSaveFailure (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']/method[@name='onFrameSaveFailure' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSession'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[Register ("onFrameSaveFailure", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;Ljava/lang/String;J)V", "GetOnFrameSaveFailure_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_JHandler")]
		public abstract void OnFrameSaveFailure (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0, string? p1, long p2);

		/// <summary>
		/// Cache for the onFrameSaveSuccess wrapper.
		/// </summary>
		static Delegate? cb_onFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J;
#pragma warning disable 0169
		/// <summary>
		/// Same native shape as the failure connector, because both callbacks share one signature.
		/// </summary>
		static Delegate GetOnFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_JHandler ()
		{
					if (cb_onFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J == null)
						cb_onFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_OnFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J);
					return cb_onFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J;
		}

		/// <summary>
		/// Same conversions as n_OnFrameSaveFailure; only the target method differs.
		/// </summary>
		static void n_OnFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// As in the failure path, a Java null string reaches the override as null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnFrameSaveSuccess (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']/method[@name='onFrameSaveSuccess' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSession'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[Register ("onFrameSaveSuccess", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;Ljava/lang/String;J)V", "GetOnFrameSaveSuccess_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Ljava_lang_String_JHandler")]
		public abstract void OnFrameSaveSuccess (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0, string? p1, long p2);

		/// <summary>
		/// Cache for the onObservationStarted wrapper.
		/// </summary>
		static Delegate? cb_onObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPL_V shape carries a single object reference, the session, and returns
		/// nothing.
		/// </summary>
		static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Handler ()
		{
					if (cb_onObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ == null)
						cb_onObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_);
					return cb_onObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_;
		}

		/// <summary>
		/// Resolves the listener and the session into managed peers and calls OnObservationStarted
		/// with the session.
		/// </summary>
		static void n_OnObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnObservationStarted (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSession']]"
		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;)V", "GetOnObservationStarted_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Handler")]
		public abstract void OnObservationStarted (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0);

		/// <summary>
		/// Cache for the onObservationStopped wrapper.
		/// </summary>
		static Delegate? cb_onObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_;
#pragma warning disable 0169
		static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Handler ()
		{
					if (cb_onObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ == null)
						cb_onObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_);
					return cb_onObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_;
		}

		/// <summary>
		/// Mirror of the observation-started entry point, forwarding to OnObservationStopped.
		/// </summary>
		static void n_OnObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSessionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Like the other callbacks, this runs on the thread Java used to deliver it.
			__this.OnObservationStopped (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.framesave']/class[@name='NativeFrameSaveSessionListener']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.framesave.NativeFrameSaveSession']]"
		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/core/internal/module/framesave/NativeFrameSaveSession;)V", "GetOnObservationStopped_Lcom_evsanix_datacapture_core_internal_module_framesave_NativeFrameSaveSession_Handler")]
		public abstract void OnObservationStopped (global::Com.Evsanix.Datacapture.Core.Internal.Module.Framesave.NativeFrameSaveSession p0);

	}
}
