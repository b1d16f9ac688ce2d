/*
 * Lets managed code call a Java Subscription object through the `ISubscription` interface, and
 * lets Java reach managed implementations of that interface. Construction first checks that the
 * handle is an instance of the Java Subscription type, then keeps a global reference to the
 * object's actual class. `Dispose` and `Use` look up their method IDs on that class the first time
 * they run and cache them per instance. The static `n_` handlers run the other way: each finds the
 * managed `ISubscription` for a Java `this` and forwards the call. Disposing the wrapper frees the
 * global class reference before the base dispose.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Data {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/data/Subscription", DoNotGenerateAcw=true)]
	internal partial class ISubscriptionInvoker : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription {
		/// <summary>
		/// The peer table for the Java interface; it backs `java_class_ref`, `JniPeerMembers` and
		/// `ThresholdType`.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/data/Subscription", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscriptionInvoker));

		/// <summary>
		/// A per-instance global reference to the wrapped object's own class, not the interface. It
		/// is set in the constructor, freed in `Dispose(bool)`, and used for method ID lookups and
		/// `ThresholdClass`.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// The interface class itself, used only by `Validate` for the instance-of check.
		/// </summary>
		static nint java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Returns the instance's actual class rather than the table's class, unlike the other
			// wrappers here.
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base `GetObject` so callers get the result typed as `ISubscription`; null
		/// handles and ownership follow the base lookup.
		/// </summary>
		public static new global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of the wrong Java type throws
		/// `InvalidCastException` naming its real class before any wrapper state is set up.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.datacapture.core.internal.sdk.data.Subscription"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and zeroes it, so a repeated dispose does not
		/// delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISubscriptionInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is fetched as a local reference and promoted to a global one, so it
			// outlives the current JNI frame; the local copy is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (nint jnienv, nint native__this)
		{
			// Called from Java; it resolves the managed implementation without taking the JNI
			// reference and calls its `Dispose`.
			global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Dispose ();
		}
#pragma warning restore 0169

		IntPtr id_dispose;
		/// <summary>
		/// Invokes `dispose` on the Java object only. Releasing this wrapper's class reference is
		/// done separately by `Dispose(bool)`.
		/// </summary>
		public void Dispose ()
		{
			// The method ID is looked up on the first call and cached. It stays usable because the
			// global class reference keeps the class loaded.
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispose);
		}

		static Delegate? cb_use_Lkotlin_jvm_functions_Function1_;
#pragma warning disable 0169
		static Delegate GetUse_Lkotlin_jvm_functions_Function1_Handler ()
		{
			if (cb_use_Lkotlin_jvm_functions_Function1_ == null)
				cb_use_Lkotlin_jvm_functions_Function1_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Use_Lkotlin_jvm_functions_Function1_);
			return cb_use_Lkotlin_jvm_functions_Function1_;
		}

		static void n_Use_Lkotlin_jvm_functions_Function1_ (nint jnienv, nint native__this, nint native_action)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription? __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscription> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java function arrives here as a null `action`, which is passed on unchanged.
			global::Kotlin.Jvm.Functions.IFunction1? action = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1> (native_action, JniHandleOwnership.DoNotTransfer);
			__this.Use (action);
		}
#pragma warning restore 0169

		IntPtr id_use_Lkotlin_jvm_functions_Function1_;
		public unsafe void Use (global::Kotlin.Jvm.Functions.IFunction1? action)
		{
			if (id_use_Lkotlin_jvm_functions_Function1_ == IntPtr.Zero)
				id_use_Lkotlin_jvm_functions_Function1_ = JNIEnv.GetMethodID (class_ref, "use", "(Lkotlin/jvm/functions/Function1;)V");
			JValue* __args = stackalloc JValue [1];
			// A null `action` becomes a Java null argument, and what happens then is up to the
			// Java `use`.
			__args [0] = new JValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_use_Lkotlin_jvm_functions_Function1_, __args);
		}

	}
}
