/*
 * Exposes a Java JSON value object to C# by forwarding each member to the method of the same name
 * on the Java class com/evsanix/datacapture/core/json/JsonValue through JNI. All calls share one
 * static member table, which looks up each Java method by its name-and-signature string. Before a
 * call, strings and object arguments become JNI references, and every local reference created here
 * is released in a finally block. Results come back as local references that are copied into
 * managed strings or wrapped in managed peers, which take over those references. Values are read
 * three ways: whole (As…), by key with a caller-supplied default (GetByKey…), or by key or index
 * with no default (Require…).
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Json;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Core.Json
{
	/// <summary>
	/// Binds this managed type to the existing Java class named here. DoNotGenerateAcw means no
	/// Java callable wrapper is emitted for it, so the Java class is used as it stands.
	/// </summary>
	[Register("com/evsanix/datacapture/core/json/JsonValue", DoNotGenerateAcw = true)]
	public sealed class JsonValue : Java.Lang.Object
	{
		/// <summary>
		/// Shared by every instance. It holds the Java class reference and caches the method IDs
		/// under the __id strings used below, so each Java method is found once and not on every
		/// call. The class name must match the Register attribute, or every lookup runs against the
		/// wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/json/JsonValue", typeof(JsonValue));

		/// <summary>
		/// Raw JNI handle of the Java class itself, not of an instance, read from the shared member
		/// table.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared table to base-class helpers, so they look up methods on this Java class
		/// rather than on java.lang.Object.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// The base type compares an instance's runtime type with ThresholdType and ThresholdClass
		/// to choose between virtual and non-virtual JNI dispatch. Both report this exact class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer argument decides whether this
		/// wrapper takes over and later frees that reference, or leaves it to the caller.
		/// GetObject&lt;JsonValue&gt; in the methods below builds instances this way.
		/// </summary>
		internal JsonValue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java JsonValue around the given NativeJsonValue. The Java object is built
		/// first, then bound to this managed instance, and only then is construction finished.
		/// </summary>
		[Register(".ctor", "(Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public unsafe JsonValue(NativeJsonValue impl) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				// JNI signature of the Java constructor: one NativeJsonValue argument, void
				// return. The same string is the key for the cached constructor ID.
				const string __id = "(Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
				// The argument buffer is on the stack, so it needs no freeing but must not be used
				// after this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// A null impl is passed to Java as a null reference and is not rejected here. The
				// cast reaches impl's JNI handle.
				__args[0] = new JniArgumentValue((impl == null) ? IntPtr.Zero : ((Java.Lang.Object) impl).Handle);
				// Allocates the Java object and starts its constructor for this runtime type,
				// returning a local reference to the new object.
				JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				// Binds the new object to this wrapper. TransferLocalRef turns the local reference
				// into one this wrapper owns and frees the local one, so it must run before
				// FinishCreateInstance, which expects the binding to exist.
				SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the constructor call started above with the same signature and
				// arguments.
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				// Keeps the managed impl reachable until the JNI call has returned, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive(impl);
			}
		}
		
		/// <summary>
		/// Creates a Java JsonValue from JSON text. Whether the text is valid is checked on the
		/// Java side, and any failure there surfaces from the JNI call.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JsonValue(string jsonData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try so that the finally deletes it on success and on failure
			// alike. If this line throws, nothing has been created yet.
			IntPtr native_jsonData = JNIEnv.NewString(jsonData);
			try
			{
				const string __id = "(Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_jsonData);
				JniObjectReference __rm = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				// Frees the temporary Java string. The constructed object no longer needs this
				// local reference, and without this step local references pile up on repeated
				// construction.
				JNIEnv.DeleteLocalRef(native_jsonData);
			}
		}

		/// <summary>
		/// Calls getAbsolutePath() on every read and caches nothing. The returned local reference
		/// is copied into a managed string and then released.
		/// </summary>
		public unsafe string AbsolutePath
		{
			[Register("getAbsolutePath", "()Ljava/lang/String;", "")]
			get
			{
				const string __id = "getAbsolutePath.()Ljava/lang/String;";
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java long maps directly onto the C# long, so no narrowing or overflow check happens
		/// here.
		/// </summary>
		public unsafe long Size
		{
			[Register("getSize", "()J", "")]
			get
			{
				const string __id = "getSize.()J";
				return _members.InstanceMethods.InvokeAbstractInt64Method(__id, this, null);
			}
		}

		/// <summary>
		/// Calls getUsed() on every read. The flag's state lives only on the Java object.
		/// </summary>
		public unsafe bool Used
		{
			[Register("getUsed", "()Z", "")]
			get
			{
				const string __id = "getUsed.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
			}
		}

		/// <summary>
		/// Yields another JsonValue wrapper, not a managed collection. Elements are then reached
		/// with RequireByIndex.
		/// </summary>
		[Register("asArray", "()Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue AsArray()
		{
			const string __id = "asArray.()Lcom/evsanix/datacapture/core/json/JsonValue;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The Java boolean comes back directly. How a non-boolean value is handled is decided by
		/// the Java method.
		/// </summary>
		[Register("asBoolean", "()Z", "")]
		public unsafe bool AsBoolean()
		{
			const string __id = "asBoolean.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
		}

		/// <summary>
		/// The returned local reference is wrapped as a managed Brush peer, which takes it over. A
		/// null Java result yields null.
		/// </summary>
		[Register("asBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public unsafe Brush AsBrush()
		{
			const string __id = "asBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<Brush>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The color is returned as one Java int, packed as the Java side defines it. No conversion
		/// is applied here.
		/// </summary>
		[Register("asColor", "()I", "")]
		public unsafe int AsColor()
		{
			const string __id = "asColor.()I";
			return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
		}

		/// <summary>
		/// The Java float maps directly to a C# float.
		/// </summary>
		[Register("asFloat", "()F", "")]
		public unsafe float AsFloat()
		{
			const string __id = "asFloat.()F";
			return _members.InstanceMethods.InvokeAbstractSingleMethod(__id, this, null);
		}

		/// <summary>
		/// Same wrapping pattern as AsBrush, but the result is a FloatWithUnit peer.
		/// </summary>
		[Register("asFloatWithUnit", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
		public unsafe FloatWithUnit AsFloatWithUnit()
		{
			const string __id = "asFloatWithUnit.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same return type and path as AsColor but a different Java method, so the two are not
		/// interchangeable.
		/// </summary>
		[Register("asInt", "()I", "")]
		public unsafe int AsInt()
		{
			const string __id = "asInt.()I";
			return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
		}

		/// <summary>
		/// Wraps the returned object as a MarginsWithUnit peer.
		/// </summary>
		[Register("asMarginsWithUnit", "()Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", "")]
		public unsafe MarginsWithUnit AsMarginsWithUnit()
		{
			const string __id = "asMarginsWithUnit.()Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<MarginsWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same return type as AsArray, calling asObject instead. Nested keys are then read through
		/// the by-key methods on the result.
		/// </summary>
		[Register("asObject", "()Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue AsObject()
		{
			const string __id = "asObject.()Lcom/evsanix/datacapture/core/json/JsonValue;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the returned object as a PointWithUnit peer.
		/// </summary>
		[Register("asPointWithUnit", "()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
		public unsafe PointWithUnit AsPointWithUnit()
		{
			const string __id = "asPointWithUnit.()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return GetObject<PointWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Copies the Java string into a managed string and frees the local reference.
		/// </summary>
		[Register("asString", "()Ljava/lang/String;", "")]
		public unsafe string AsString()
		{
			const string __id = "asString.()Ljava/lang/String;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Asks the Java object whether the key is present. This method never reads the value
		/// itself.
		/// </summary>
		[Register("contains", "(Ljava/lang/String;)Z", "")]
		public unsafe bool Contains(string key)
		{
			const string __id = "contains.(Ljava/lang/String;)Z";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				// A single-slot argument buffer, since only the key is passed.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
			}
			finally
			{
				// Frees the Java copy of the key even if the call throws.
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Reads the value under key. defaultValue is handed to Java unchanged, and the Java method
		/// decides when to return it instead.
		/// </summary>
		[Register("getByKeyAsArray", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/json/JsonValue;)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue GetByKeyAsArray(string key, JsonValue defaultValue)
		{
			const string __id = "getByKeyAsArray.(Ljava/lang/String;Lcom/evsanix/datacapture/core/json/JsonValue;)Lcom/evsanix/datacapture/core/json/JsonValue;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				// A null default goes to Java as a null reference.
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				// Keeps defaultValue alive until Java has finished with its handle. The same
				// pattern appears in every object-typed GetByKey method.
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// Primitive defaults such as this bool are passed to Java by value, so only the key's
		/// local reference needs cleanup.
		/// </summary>
		[Register("getByKeyAsBoolean", "(Ljava/lang/String;Z)Z", "")]
		public unsafe bool GetByKeyAsBoolean(string key, bool defaultValue)
		{
			const string __id = "getByKeyAsBoolean.(Ljava/lang/String;Z)Z";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(defaultValue);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Same pattern as GetByKeyAsArray, but both the default and the result are Brush peers.
		/// </summary>
		[Register("getByKeyAsBrush", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public unsafe Brush GetByKeyAsBrush(string key, Brush defaultValue)
		{
			const string __id = "getByKeyAsBrush.(Ljava/lang/String;Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<Brush>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// The int default and the int result use the same packed color form as AsColor.
		/// </summary>
		[Register("getByKeyAsColor", "(Ljava/lang/String;I)I", "")]
		public unsafe int GetByKeyAsColor(string key, int defaultValue)
		{
			const string __id = "getByKeyAsColor.(Ljava/lang/String;I)I";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(defaultValue);
				return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Same pattern as GetByKeyAsBoolean, with a float default and a float result.
		/// </summary>
		[Register("getByKeyAsFloat", "(Ljava/lang/String;F)F", "")]
		public unsafe float GetByKeyAsFloat(string key, float defaultValue)
		{
			const string __id = "getByKeyAsFloat.(Ljava/lang/String;F)F";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(defaultValue);
				return _members.InstanceMethods.InvokeAbstractSingleMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// The default's handle is passed through, and the result is wrapped as a new FloatWithUnit
		/// peer, so the caller may get back a different managed object than the default it passed.
		/// </summary>
		[Register("getByKeyAsFloatWithUnit", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
		public unsafe FloatWithUnit GetByKeyAsFloatWithUnit(string key, FloatWithUnit defaultValue)
		{
			const string __id = "getByKeyAsFloatWithUnit.(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// Same pattern as GetByKeyAsColor but calls getByKeyAsInt.
		/// </summary>
		[Register("getByKeyAsInt", "(Ljava/lang/String;I)I", "")]
		public unsafe int GetByKeyAsInt(string key, int defaultValue)
		{
			const string __id = "getByKeyAsInt.(Ljava/lang/String;I)I";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(defaultValue);
				return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Object-typed default, passed by handle and kept alive in the finally, as in
		/// GetByKeyAsFloatWithUnit.
		/// </summary>
		[Register("getByKeyAsMarginsWithUnit", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", "")]
		public unsafe MarginsWithUnit GetByKeyAsMarginsWithUnit(string key, MarginsWithUnit defaultValue)
		{
			const string __id = "getByKeyAsMarginsWithUnit.(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<MarginsWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// Same signature and return type as GetByKeyAsArray but calls getByKeyAsObject.
		/// </summary>
		[Register("getByKeyAsObject", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/json/JsonValue;)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue GetByKeyAsObject(string key, JsonValue defaultValue)
		{
			const string __id = "getByKeyAsObject.(Ljava/lang/String;Lcom/evsanix/datacapture/core/json/JsonValue;)Lcom/evsanix/datacapture/core/json/JsonValue;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// Object-typed default, passed by handle and kept alive in the finally, as in the other
		/// object-typed GetByKey methods.
		/// </summary>
		[Register("getByKeyAsPointWithUnit", "(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
		public unsafe PointWithUnit GetByKeyAsPointWithUnit(string key, PointWithUnit defaultValue)
		{
			const string __id = "getByKeyAsPointWithUnit.(Ljava/lang/String;Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue((defaultValue == null) ? IntPtr.Zero : defaultValue.Handle);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<PointWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				GC.KeepAlive(defaultValue);
			}
		}

		/// <summary>
		/// The only GetByKey method with two temporary Java strings, because the default is also a
		/// string.
		/// </summary>
		[Register("getByKeyAsString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string GetByKeyAsString(string key, string defaultValue)
		{
			const string __id = "getByKeyAsString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = JNIEnv.NewString(key);
			// Converted before the try, like the key, so the finally can free both.
			IntPtr native_defaultValue = JNIEnv.NewString(defaultValue);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_key);
				__args[1] = new JniArgumentValue(native_defaultValue);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
				// Both local references are freed in the finally, whatever happens in the call.
				JNIEnv.DeleteLocalRef(native_defaultValue);
			}
		}

		/// <summary>
		/// Asks the Java object for its JSON text and returns it as a managed string.
		/// </summary>
		[Register("jsonString", "()Ljava/lang/String;", "")]
		public unsafe string JsonString()
		{
			const string __id = "jsonString.()Ljava/lang/String;";
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
			return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Reads an element by position. The index is not range-checked here, so any out-of-range
		/// handling comes from the Java call.
		/// </summary>
		[Register("requireByIndex", "(I)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue RequireByIndex(int index)
		{
			const string __id = "requireByIndex.(I)Lcom/evsanix/datacapture/core/json/JsonValue;";
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// The int goes straight into the argument slot, and no reference needs freeing
			// afterwards.
			__args[0] = new JniArgumentValue(index);
			JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
			return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the raw value under key as a JsonValue, to be converted later with an As…
		/// method. Unlike the GetByKey methods, no default is passed.
		/// </summary>
		[Register("requireByKey", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue RequireByKey(string key)
		{
			const string __id = "requireByKey.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsArray, passing no default to Java.
		/// </summary>
		[Register("requireByKeyAsArray", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue RequireByKeyAsArray(string key)
		{
			const string __id = "requireByKeyAsArray.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only lookup returning a Java boolean. Only the key's local reference is freed.
		/// </summary>
		[Register("requireByKeyAsBoolean", "(Ljava/lang/String;)Z", "")]
		public unsafe bool RequireByKeyAsBoolean(string key)
		{
			const string __id = "requireByKeyAsBoolean.(Ljava/lang/String;)Z";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsBrush. The result is wrapped as a Brush peer that
		/// takes over the returned reference.
		/// </summary>
		[Register("requireByKeyAsBrush", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public unsafe Brush RequireByKeyAsBrush(string key)
		{
			const string __id = "requireByKeyAsBrush.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<Brush>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsColor, returning the packed int.
		/// </summary>
		[Register("requireByKeyAsColor", "(Ljava/lang/String;)I", "")]
		public unsafe int RequireByKeyAsColor(string key)
		{
			const string __id = "requireByKeyAsColor.(Ljava/lang/String;)I";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsFloat.
		/// </summary>
		[Register("requireByKeyAsFloat", "(Ljava/lang/String;)F", "")]
		public unsafe float RequireByKeyAsFloat(string key)
		{
			const string __id = "requireByKeyAsFloat.(Ljava/lang/String;)F";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				return _members.InstanceMethods.InvokeAbstractSingleMethod(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsFloatWithUnit. No object argument is passed, so no
		/// KeepAlive is needed.
		/// </summary>
		[Register("requireByKeyAsFloatWithUnit", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
		public unsafe FloatWithUnit RequireByKeyAsFloatWithUnit(string key)
		{
			const string __id = "requireByKeyAsFloatWithUnit.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<FloatWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsInt.
		/// </summary>
		[Register("requireByKeyAsInt", "(Ljava/lang/String;)I", "")]
		public unsafe int RequireByKeyAsInt(string key)
		{
			const string __id = "requireByKeyAsInt.(Ljava/lang/String;)I";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsMarginsWithUnit.
		/// </summary>
		[Register("requireByKeyAsMarginsWithUnit", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", "")]
		public unsafe MarginsWithUnit RequireByKeyAsMarginsWithUnit(string key)
		{
			const string __id = "requireByKeyAsMarginsWithUnit.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<MarginsWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsObject.
		/// </summary>
		[Register("requireByKeyAsObject", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;", "")]
		public unsafe JsonValue RequireByKeyAsObject(string key)
		{
			const string __id = "requireByKeyAsObject.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/json/JsonValue;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsPointWithUnit.
		/// </summary>
		[Register("requireByKeyAsPointWithUnit", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
		public unsafe PointWithUnit RequireByKeyAsPointWithUnit(string key)
		{
			const string __id = "requireByKeyAsPointWithUnit.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return GetObject<PointWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}

		/// <summary>
		/// Key-only counterpart of GetByKeyAsString. The result is copied into a managed string,
		/// and the key's local reference is freed in the finally.
		/// </summary>
		[Register("requireByKeyAsString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string RequireByKeyAsString(string key)
		{
			const string __id = "requireByKeyAsString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = JNIEnv.NewString(key);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_key);
				JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_key);
			}
		}
	}
}
