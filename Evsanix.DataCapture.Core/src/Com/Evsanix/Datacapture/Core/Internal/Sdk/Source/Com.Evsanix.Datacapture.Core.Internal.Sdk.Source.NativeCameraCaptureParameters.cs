/*
 * Binds an abstract Java type whose instances take values per NativeCameraCaptureParameterKey
 * through insertBool, insertFloat and insertInt64, and can be emptied with clear. Calls flow in
 * two directions. A managed subclass is built through the public constructor, which creates its
 * Java counterpart, and Java then calls into it through the n_ callbacks that the Get…Handler
 * methods hand to the runtime. An object created in Java, such as the one Create returns, is
 * wrapped in NativeCameraCaptureParametersInvoker, whose overrides forward each call back into
 * Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters", DoNotGenerateAcw=true)]
	public abstract class NativeCameraCaptureParameters : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class. The constructor, the static Create call and the
		/// callback registration all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters", typeof (NativeCameraCaptureParameters));

		/// <summary>
		/// Raw handle of the Java class. The 'new' modifier hides the class_ref inherited from
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, identifies this binding level to the runtime.
		/// NativeCameraCaptureParametersInvoker overrides only ThresholdType and inherits this
		/// handle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for a Java object that already exists, such as when the runtime
		/// builds a peer for one. It only records the reference under the given ownership rule.
		/// </summary>
		protected NativeCameraCaptureParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/constructor[@name='NativeCameraCaptureParameters' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeCameraCaptureParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer. Returning
			// early keeps that one object and avoids giving the peer a second Java twin.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates the Java object for the runtime type of this, not for
			// NativeCameraCaptureParameters, so a managed subclass gets its own Java counterpart.
			// '()V' is the JNI signature of a constructor with no arguments.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Attaches the new reference to this peer before the Java constructor runs. As a
			// result, calls Java makes during construction can already find the managed object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object, which completes the
			// two-step creation.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached marshaling delegate for clear callbacks. It is built on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_clear;
		#pragma warning disable 0169
		/// <summary>
		/// Named in Clear's Register attribute, and the runtime calls it by that name rather than
		/// directly. That is why the unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Entry point Java calls for clear on an object backed by a managed subclass. It finds the
		/// managed peer for the Java this reference and dispatches to that peer's Clear override.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the reference belongs to the JNI call and Java releases
			// it when the call returns, so the wrapper must not release it.
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public abstract void Clear ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters Create ()
		{
			const string __id = "create.()Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;";
			// Calls Java's static create. Because this class is abstract, the managed object
			// returned is a peer of whatever concrete type the runtime maps the Java object to,
			// such as NativeCameraCaptureParametersInvoker.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_insertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as for clear. The delegate type matches the callback below, which
		/// takes the JNI env, this, the key reference and a boolean, and returns nothing.
		/// </summary>
		static Delegate GetInsertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_ZHandler ()
		{
			if (cb_insertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z == null)
				cb_insertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_InsertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z);
			return cb_insertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z;
		}

		/// <summary>
		/// Called by Java for insertBool on a managed-backed object. It wraps the receiver and the
		/// key without taking ownership, then passes the boolean straight through.
		/// </summary>
		static void n_InsertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null key from Java arrives as a zero handle, which GetObject turns into null
			// despite the '!'. Overrides must therefore accept a null key, as the nullable
			// parameter type allows.
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InsertBool (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertBool' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='boolean']]"
		[Register ("insertBool", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;Z)V", "GetInsertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_ZHandler")]
		public abstract void InsertBool (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, bool p1);

		static Delegate? cb_insertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F;
		#pragma warning disable 0169
		/// <summary>
		/// Float variant with the same flow. 'F' is the JNI code for a 32-bit float in the
		/// registered signature.
		/// </summary>
		static Delegate GetInsertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_FHandler ()
		{
			if (cb_insertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F == null)
				cb_insertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_InsertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F);
			return cb_insertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F;
		}

		static void n_InsertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InsertFloat (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertFloat' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='float']]"
		[Register ("insertFloat", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;F)V", "GetInsertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_FHandler")]
		public abstract void InsertFloat (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, float p1);

		static Delegate? cb_insertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J;
		#pragma warning disable 0169
		static Delegate GetInsertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_JHandler ()
		{
			if (cb_insertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J == null)
				cb_insertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_InsertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J);
			return cb_insertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J;
		}

		/// <summary>
		/// 'J' is the JNI code for a 64-bit long, which matches C# long, so p1 arrives with its
		/// full range and no conversion.
		/// </summary>
		static void n_InsertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InsertInt64 (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertInt64' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='long']]"
		[Register ("insertInt64", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;J)V", "GetInsertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_JHandler")]
		public abstract void InsertInt64 (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, long p1);
	}

	/// <summary>
	/// Managed wrapper for objects of this abstract class that Java creates. It is registered under
	/// the same Java name and implements each abstract method by calling the Java method, so the
	/// behavior comes from the Java object's own class.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters", DoNotGenerateAcw=true)]
	internal class NativeCameraCaptureParametersInvoker : NativeCameraCaptureParameters {

		public NativeCameraCaptureParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate member table tied to this invoker type but pointing at the same Java class, so
		/// its method lookups resolve against that class's declared methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters", typeof (NativeCameraCaptureParametersInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public override unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// InvokeAbstractVoidMethod makes a virtual JNI call, so the override in the Java
			// object's real class runs. The null argument pointer means the call passes no
			// arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertBool' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='boolean']]"
		[Register ("insertBool", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;Z)V", "GetInsertBool_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_ZHandler")]
		public override unsafe void InsertBool (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, bool p1)
		{
			const string __id = "insertBool.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;Z)V";
			try {
				// Two stack slots in signature order: slot 0 holds the key reference and slot 1
				// the boolean. A null key is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed key alive until the Java call has returned. Without it, the
				// key could be collected during the call and its handle released while Java still
				// uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertFloat' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='float']]"
		[Register ("insertFloat", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;F)V", "GetInsertFloat_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_FHandler")]
		public override unsafe void InsertFloat (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, float p1)
		{
			const string __id = "insertFloat.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;F)V";
			try {
				// Same argument layout as InsertBool, with the float in slot 1 as the 'F' in the
				// signature requires.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameters']/method[@name='insertInt64' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameterKey'] and parameter[2][@type='long']]"
		[Register ("insertInt64", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;J)V", "GetInsertInt64_Lcom_evsanix_datacapture_core_internal_sdk_source_NativeCameraCaptureParameterKey_JHandler")]
		public override unsafe void InsertInt64 (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey? p0, long p1)
		{
			const string __id = "insertInt64.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Dispatches virtually to the Java insertInt64. Any Java exception it raises
				// surfaces here, and the finally block still runs afterwards.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
