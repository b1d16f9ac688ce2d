/*
 * Lets managed code call Java objects that implement the ProxyCache interface, and lets Java call
 * back into managed implementations of it, by marshalling each call across JNI. Each invoker wraps
 * one Java object and keeps a global reference to that object's runtime class. It looks up each
 * Java method ID on that class the first time the method is called, turns arguments into JNI
 * handles and wraps returned references as managed objects. The static n_ callbacks, found through
 * the handler names in the interface's Register attributes, take the reverse path: they wrap
 * incoming handles without taking ownership, call the managed implementation and return a fresh
 * local reference to Java. A second invoker does the same for the ProxyCacheResult annotation
 * type, covering annotationType, equals, hashCode and toString.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Tools.Internal.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']"
	[Register ("com/evsanix/datacapture/tools/internal/sdk/ProxyCache", "", "Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker")]
	internal partial interface IProxyCache : IJavaObject, IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']/method[@name='getByValueOrPut' and count(parameter)=3 and parameter[1][@type='kotlin.reflect.KClass'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='kotlin.jvm.functions.Function0']]"
		[Register ("getByValueOrPut", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Lkotlin/jvm/functions/Function0;)Ljava/lang/Object;", "GetGetByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_Handler:Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker, ValriDex", ApiSince = 26)]
		Java.Lang.Object GetByValueOrPut (Kotlin.Reflect.IKClass keyClass, Java.Lang.Object value, Kotlin.Jvm.Functions.IFunction0 defaultKey);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']/method[@name='getOrPut' and count(parameter)=4 and parameter[1][@type='kotlin.reflect.KClass'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='kotlin.jvm.functions.Function0']]"
		[Register ("getOrPut", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;Lkotlin/jvm/functions/Function0;)Ljava/lang/Object;", "GetGetOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_Handler:Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker, ValriDex", ApiSince = 26)]
		Java.Lang.Object GetOrPut (Kotlin.Reflect.IKClass keyClass, Java.Lang.Object scope, Java.Lang.Object key, Kotlin.Jvm.Functions.IFunction0 defaultValue);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']/method[@name='put' and count(parameter)=4 and parameter[1][@type='kotlin.reflect.KClass'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='java.lang.Object']]"
		[Register ("put", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)V", "GetPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker, ValriDex", ApiSince = 26)]
		void Put (Kotlin.Reflect.IKClass keyClass, Java.Lang.Object scope, Java.Lang.Object key, Java.Lang.Object value);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']/method[@name='require' and count(parameter)=3 and parameter[1][@type='kotlin.reflect.KClass'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object']]"
		[Register ("require", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetRequire_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Handler:Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker, ValriDex", ApiSince = 26)]
		Java.Lang.Object Require (Kotlin.Reflect.IKClass keyClass, Java.Lang.Object scope, Java.Lang.Object key);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCache']/method[@name='requireByValue' and count(parameter)=2 and parameter[1][@type='kotlin.reflect.KClass'] and parameter[2][@type='java.lang.Object']]"
		[Register ("requireByValue", "(Lkotlin/reflect/KClass;Ljava/lang/Object;)Ljava/lang/Object;", "GetRequireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_Handler:Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheInvoker, ValriDex", ApiSince = 26)]
		Java.Lang.Object RequireByValue (Kotlin.Reflect.IKClass keyClass, Java.Lang.Object value);

	}

	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this class. It
	/// only wraps existing Java instances of the interface named in the attribute and is never
	/// constructed from Java by class name.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/tools/internal/sdk/ProxyCache", DoNotGenerateAcw=true)]
	internal class IProxyCacheInvoker : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache {
		/// <summary>
		/// Shared by every instance: it resolves the Java interface type by its JNI name and
		/// records this invoker as the managed peer type. The properties below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/tools/internal/sdk/ProxyCache", typeof (IProxyCacheInvoker));

		/// <summary>
		/// Reference to the ProxyCache interface class itself, not to any instance's class. It is
		/// used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared members table means the base class's own JNI lookups for this type
		/// go through the interface's peer information.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class this instance's concrete runtime class, which class_ref holds,
		/// instead of the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose. Every method ID lookup below uses it, so calls after disposal would
		/// look up against a zero handle.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper typed as the interface for a raw handle. The transfer value
		/// decides whether the wrapper takes over the caller's reference or leaves it with the
		/// caller.
		/// </summary>
		public static new global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement ProxyCache is rejected before any wrapper exists. For a handle to a
		/// java.lang.String, the message names that class and the ProxyCache class, and an
		/// InvalidCastException is thrown.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.datacapture.tools.internal.sdk.ProxyCache"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference before the base class releases the object handle.
		/// Setting the field to zero afterwards means a second Dispose skips the delete instead of
		/// freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor has already taken the handle as the transfer value says, so Handle
		/// is valid here. GetObjectClass returns a local reference that is only valid in the
		/// current JNI frame. Promoting it to a global reference lets it outlive this call, and the
		/// local copy is deleted at once so it does not take a slot in the local reference table.
		/// </summary>
		public IProxyCacheInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getByValueOrPut callback. It stays null until
		/// the handler is first requested.
		/// </summary>
		static Delegate cb_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		/// <summary>
		/// The interface's Register attribute names this handler. When a managed type implementing
		/// ProxyCache has its native methods registered with Java, the runtime calls it to get the
		/// callback. It builds the delegate only once and returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ == null)
				cb_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_);
			return cb_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
		}

		/// <summary>
		/// Entry point when Java calls getByValueOrPut on a managed implementation. Incoming
		/// handles belong to the calling JVM frame, so each is wrapped with DoNotTransfer and left
		/// for Java to release. The managed result goes back as a new local reference that Java
		/// then owns.
		/// </summary>
		static IntPtr n_GetByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyClass, IntPtr native_value, IntPtr native_defaultKey)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Reflect.IKClass keyClass = global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (native_keyClass, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Jvm.Functions.IFunction0 defaultKey = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_defaultKey, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.GetByValueOrPut (keyClass, value, defaultKey);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
		public unsafe global::Java.Lang.Object GetByValueOrPut (global::Kotlin.Reflect.IKClass keyClass, global::Java.Lang.Object value, global::Kotlin.Jvm.Functions.IFunction0 defaultKey)
		{
			// The lookup uses the instance's runtime class and the exact JNI signature, so a
			// method renamed or retyped on the Java side fails here on the first call.
			if (id_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ == IntPtr.Zero)
				id_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ = JNIEnv.GetMethodID (class_ref, "getByValueOrPut", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Lkotlin/jvm/functions/Function0;)Ljava/lang/Object;");
			// value goes through ToLocalJniHandle, which creates a local reference owned by this
			// method. keyClass and defaultKey pass their existing wrapper handles directly, and a
			// null for either is sent as a zero handle, which Java sees as null.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			// Three stack slots, filled in the signature's order: KClass, Object, Function0.
			// Swapping them would hand Java arguments of the wrong type.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (keyClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyClass).Handle);
			__args [1] = new JValue (native_value);
			__args [2] = new JValue (defaultKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultKey).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef gives it to the
			// returned wrapper, which releases it, so nothing is left behind in this frame.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getByValueOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_, __args), JniHandleOwnership.TransferLocalRef);
			// The local reference made for value is deleted only after the call, because Java
			// reads it during the call. Deleting it earlier would pass a dangling reference.
			JNIEnv.DeleteLocalRef (native_value);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getOrPut callback, built lazily by the handler below.
		/// </summary>
		static Delegate cb_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the other handlers: the first request creates the wrapper delegate,
		/// and later requests reuse it.
		/// </summary>
		static Delegate GetGetOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_Handler ()
		{
			if (cb_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ == null)
				cb_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_);
			return cb_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
		}

		/// <summary>
		/// Wraps the four incoming handles without taking ownership, calls the managed GetOrPut and
		/// returns its result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyClass, IntPtr native_scope, IntPtr native_key, IntPtr native_defaultValue)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Reflect.IKClass keyClass = global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (native_keyClass, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object scope = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_scope, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object key = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_key, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Jvm.Functions.IFunction0 defaultValue = global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.GetOrPut (keyClass, scope, key, defaultValue);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getOrPut, filled on the first call.
		/// </summary>
		IntPtr id_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_;
		public unsafe global::Java.Lang.Object GetOrPut (global::Kotlin.Reflect.IKClass keyClass, global::Java.Lang.Object scope, global::Java.Lang.Object key, global::Kotlin.Jvm.Functions.IFunction0 defaultValue)
		{
			if (id_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ == IntPtr.Zero)
				id_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_ = JNIEnv.GetMethodID (class_ref, "getOrPut", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;Lkotlin/jvm/functions/Function0;)Ljava/lang/Object;");
			// Only key gets its own local reference. keyClass, scope and defaultValue pass their
			// wrapper handles directly, or a zero handle when null.
			IntPtr native_key = JNIEnv.ToLocalJniHandle (key);
			// Four slots in signature order: KClass, scope, key, Function0. For example, a call
			// with scope S and key K sends S in the second slot and K's new local reference in the
			// third.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (keyClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyClass).Handle);
			__args [1] = new JValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
			__args [2] = new JValue (native_key);
			__args [3] = new JValue (defaultValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultValue).Handle);
			// The wrapper takes ownership of the returned local reference through
			// TransferLocalRef.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getOrPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Lkotlin_jvm_functions_Function0_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the key reference created above, after Java has finished using it.
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the put callback, which returns nothing to Java.
		/// </summary>
		static Delegate cb_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetPut_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Void callback: it wraps the four handles with DoNotTransfer, calls the managed Put and
		/// returns nothing, so no reference is created for Java.
		/// </summary>
		static void n_Put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyClass, IntPtr native_scope, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Reflect.IKClass keyClass = global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (native_keyClass, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object scope = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_scope, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object key = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (keyClass, scope, key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for put.
		/// </summary>
		IntPtr id_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe void Put (global::Kotlin.Reflect.IKClass keyClass, global::Java.Lang.Object scope, global::Java.Lang.Object key, global::Java.Lang.Object value)
		{
			if (id_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "put", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)V");
			// Both key and value get their own local references here. Each one must be matched by
			// the deletes after the call, or a reference stays open until the JNI frame ends.
			IntPtr native_key = JNIEnv.ToLocalJniHandle (key);
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			// Four slots in signature order: KClass, scope, key, value.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (keyClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyClass).Handle);
			__args [1] = new JValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
			__args [2] = new JValue (native_key);
			__args [3] = new JValue (native_value);
			// CallVoidMethod returns no reference, so there is nothing to wrap or transfer.
			JNIEnv.CallVoidMethod (Handle, id_put_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_, __args);
			// Both local references are deleted only after the call, because Java needs both of
			// them while put runs.
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Cached delegate for the require callback.
		/// </summary>
		static Delegate cb_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRequire_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Wraps keyClass, scope and key without ownership, calls the managed Require and returns
		/// its result as a new local reference.
		/// </summary>
		static IntPtr n_Require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyClass, IntPtr native_scope, IntPtr native_key)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Reflect.IKClass keyClass = global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (native_keyClass, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object scope = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_scope, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object key = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.Require (keyClass, scope, key);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for require.
		/// </summary>
		IntPtr id_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object Require (global::Kotlin.Reflect.IKClass keyClass, global::Java.Lang.Object scope, global::Java.Lang.Object key)
		{
			if (id_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "require", "(Lkotlin/reflect/KClass;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			// key gets its own local reference. keyClass and scope pass their existing handles, or
			// zero when null.
			IntPtr native_key = JNIEnv.ToLocalJniHandle (key);
			// Three slots in signature order: KClass, scope, key.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (keyClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyClass).Handle);
			__args [1] = new JValue (scope == null ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
			__args [2] = new JValue (native_key);
			// The returned local reference passes to the wrapper through TransferLocalRef.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_require_Lkotlin_reflect_KClass_Ljava_lang_Object_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the key reference only after Java has returned.
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the requireByValue callback.
		/// </summary>
		static Delegate cb_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRequireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_Handler ()
		{
			if (cb_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_ == null)
				cb_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_RequireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_);
			return cb_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_;
		}

		/// <summary>
		/// Two-argument callback: it wraps keyClass and value without ownership and returns the
		/// managed result as a new local reference.
		/// </summary>
		static IntPtr n_RequireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyClass, IntPtr native_value)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Reflect.IKClass keyClass = global::Java.Lang.Object.GetObject<global::Kotlin.Reflect.IKClass> (native_keyClass, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.RequireByValue (keyClass, value);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for requireByValue.
		/// </summary>
		IntPtr id_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object RequireByValue (global::Kotlin.Reflect.IKClass keyClass, global::Java.Lang.Object value)
		{
			if (id_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_ == IntPtr.Zero)
				id_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "requireByValue", "(Lkotlin/reflect/KClass;Ljava/lang/Object;)Ljava/lang/Object;");
			// value gets a local reference that this method owns. keyClass is passed by its
			// handle.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			// Two slots in signature order: KClass, then value.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (keyClass == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyClass).Handle);
			__args [1] = new JValue (native_value);
			// The wrapper takes ownership of the returned reference.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_requireByValue_Lkotlin_reflect_KClass_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			// Deleted after the call for the same reason as in the other methods: Java uses it
			// during the call.
			JNIEnv.DeleteLocalRef (native_value);
			return __ret;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.tools.internal.sdk']/interface[@name='ProxyCacheResult']"
	[Register ("com/evsanix/datacapture/tools/internal/sdk/ProxyCacheResult", "", "Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResultInvoker")]
	internal partial interface IProxyCacheResult : global::Java.Lang.Annotation.IAnnotation {
	}

	/// <summary>
	/// Wraps Java instances of the ProxyCacheResult annotation interface. Its setup, validation and
	/// disposal work the same way as the ProxyCache invoker above.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/tools/internal/sdk/ProxyCacheResult", DoNotGenerateAcw=true)]
	internal class IProxyCacheResultInvoker : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult {
		/// <summary>
		/// Shared peer information for the annotation interface type, used by every instance of
		/// this invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/tools/internal/sdk/ProxyCacheResult", typeof (IProxyCacheResultInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped annotation object's runtime class. It is created in the
		/// constructor, released in Dispose and used for every method ID lookup.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs when the handle's object
		/// does not implement ProxyCacheResult.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.datacapture.tools.internal.sdk.ProxyCacheResult"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference once and zeroes it so that repeated disposal does not
		/// delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Turns the local class reference into a global one so it stays valid across calls, then
		/// drops the local reference.
		/// </summary>
		public IProxyCacheResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the annotationType callback, created on first request.
		/// </summary>
		static Delegate cb_annotationType;
#pragma warning disable 0169
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
			return cb_annotationType;
		}

		/// <summary>
		/// Callback with no arguments beyond the receiver. The managed Class result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for annotationType.
		/// </summary>
		IntPtr id_annotationType;
		/// <summary>
		/// Takes no arguments, so no argument array is built. The returned class reference is owned
		/// by the Class wrapper through TransferLocalRef.
		/// </summary>
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the equals callback.
		/// </summary>
		static Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// The boolean result is returned to Java as-is. Only the argument needs wrapping, and it
		/// is wrapped without taking ownership.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (obj);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for equals.
		/// </summary>
		IntPtr id_equals_Ljava_lang_Object_;
		/// <summary>
		/// This overload takes a Java object and forwards to Java's equals. A null argument is sent
		/// as a zero handle, which Java sees as null.
		/// </summary>
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// obj passes its existing handle, not a new local reference, so nothing needs deleting
			// after the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the hashCode callback.
		/// </summary>
		static Delegate cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Returns the managed hash code straight to Java as a JNI int, with no reference handling.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetHashCode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for hashCode.
		/// </summary>
		IntPtr id_hashCode;
		/// <summary>
		/// Calls the Java object's hashCode through JNI and returns the int directly.
		/// </summary>
		public unsafe int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			int __ret = JNIEnv.CallIntMethod  (Handle, id_hashCode);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the toString callback.
		/// </summary>
		static Delegate cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Turns the managed string into a new Java string and returns that local reference to
		/// Java.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCacheResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for toString.
		/// </summary>
		IntPtr id_toString;
		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString reads the returned Java string into a managed string. TransferLocalRef
			// lets it release the local reference that CallObjectMethod produced.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
