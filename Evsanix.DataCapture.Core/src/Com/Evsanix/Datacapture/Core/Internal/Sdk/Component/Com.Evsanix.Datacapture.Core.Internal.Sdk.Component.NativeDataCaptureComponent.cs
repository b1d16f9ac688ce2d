/*
 * Lets an object with a string identifier live on both sides of the JNI boundary. The abstract
 * class is the base that managed code subclasses. When Java calls `getIdentifier` on such an
 * object, the registered handler finds the managed instance and returns its `Identifier` as a new
 * Java string. The invoker runs the other way: it wraps a Java object of this class that has no
 * managed subclass and forwards `Identifier` to Java. Both register the same Java class name but
 * keep their own peer tables.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Component {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/component/NativeDataCaptureComponent", DoNotGenerateAcw=true)]
	public abstract partial class NativeDataCaptureComponent : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.component']/class[@name='NativeDataCaptureComponent']/method[@name='getIdentifier' and count(parameter)=0]"
		public abstract unsafe string? Identifier {
			// The attribute ties the getter to Java `getIdentifier` with its JNI signature, and
			// names `GetGetIdentifierHandler` as the source of the callback Java uses.
			[global::Android.Runtime.Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")]
			get;
		}

		/// <summary>
		/// Holds the callback delegate once created, so later requests reuse the same instance
		/// instead of wrapping `n_GetIdentifier` again.
		/// </summary>
		static Delegate? cb_getIdentifier;
#pragma warning disable 0169
		static Delegate GetGetIdentifierHandler ()
		{
			// Created lazily on the first request, which happens only if Java needs the callback
			// for a managed subclass.
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifier);
			return cb_getIdentifier;
		}

		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because the JNI `this` reference belongs to the caller, so
			// looking up the managed instance must not take or free it.
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Component.NativeDataCaptureComponent __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Component.NativeDataCaptureComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java local string built from the managed override's value to the
			// calling Java code.
			return JNIEnv.NewString (__this.Identifier);
		}
#pragma warning restore 0169

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/component/NativeDataCaptureComponent", typeof (NativeDataCaptureComponent));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; used by subclasses and by the invoker below.
		/// </summary>
		protected NativeDataCaptureComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.component']/class[@name='NativeDataCaptureComponent']/constructor[@name='NativeDataCaptureComponent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeDataCaptureComponent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java peer is already bound, so no duplicate Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			{
				// Start creates the Java object for this managed type, `SetHandle` binds it, and
				// Finish runs the `()V` constructor; all three steps are needed in this order.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/component/NativeDataCaptureComponent", DoNotGenerateAcw=true)]
	internal partial class NativeDataCaptureComponentInvoker : NativeDataCaptureComponent {

		/// <summary>
		/// Wraps a Java object of this class whose concrete type has no managed subclass, so the
		/// abstract `Identifier` can still be called on it.
		/// </summary>
		public NativeDataCaptureComponentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A table separate from the base class's, typed to the invoker, so `ThresholdType` reports
		/// `NativeDataCaptureComponentInvoker`.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/component/NativeDataCaptureComponent", typeof (NativeDataCaptureComponentInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.component']/class[@name='NativeDataCaptureComponent']/method[@name='getIdentifier' and count(parameter)=0]"
		public override unsafe string? Identifier {
			[global::Android.Runtime.Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")]
			get {
				const string __id = "getIdentifier.()Ljava/lang/String;";
			
				// A virtual JNI call, so whichever Java subclass implements `getIdentifier`
				// answers.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// `TransferLocalRef` frees the returned local reference after conversion. A null
				// Java string gives null, which matches the nullable `string?` type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
