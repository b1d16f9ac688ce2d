// Stand-in for Android.Runtime of Mono.Android (JNIEnv, handles, Register, Java collections) over the
// JVM-less handle table of JavaInterop.cs: no Java runs, nothing calls back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public struct JValue
	{
		readonly IntPtr l;
		public JValue (IntPtr value) { l = value; }
		public JValue (IJavaObject value) { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>Nothing calls back here, so the marshaller is the delegate itself.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jvm.New ("java/lang/String", text);
		/// <summary>
		/// The transfer argument is ignored, whereas Mono.Android also deletes the reference when
		/// ownership is transferred.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) =>
			value == IntPtr.Zero ? null : Jvm.ValueOf (value) as string ?? "";
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		// References are the objects themselves here, so making or dropping one changes nothing.
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }

		public static IntPtr GetObjectClass (IntPtr jobject) => Jvm.ClassRef (Jvm.ClassOf (jobject));
		public static string GetClassNameFromInstance (IntPtr jobject) => Jvm.ClassOf (jobject)?.Replace ('/', '.');
		/// <summary>As in JNI, null is an instance of every class; otherwise the classes must match.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) =>
			obj == IntPtr.Zero || (Jvm.ValueOf (clazz) is string name && (name == "java/lang/Object" || name == Jvm.ClassOf (obj)));

		/// <summary>A method id remembers its signature, so a call knows what it returns.</summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Jvm.New ("jmethodID", signature);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Jvm.Return ((string) Jvm.ValueOf (jmethod));
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallObjectMethod (jobject, jmethod);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		/// <summary>
		/// These fixed results (0, false) and the empty void calls differ from Mono.Android, which
		/// runs the Java method.
		/// </summary>
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue [] constructorParameters) => Jvm.New (jniClassName);
		/// <summary>
		/// Nothing happens here, whereas Mono.Android runs the Java constructor at this step.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var source = Jvm.ValueOf (array_ptr) as Array;
			var result = Array.CreateInstance (element_type, source?.Length ?? 0);
			source?.CopyTo (result, 0);
			return result;
		}
		public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : Jvm.New ("[" + typeof (T).Name, array.Clone ());
		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (Jvm.ValueOf (src) is T [] source)
				Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
		}
		public static void CopyArray<T> (T [] src, IntPtr dest) => Jvm.SetValue (dest, src.Clone ());
	}

	/// <summary>java.util.List as seen from managed code: the items it was given, else empty.</summary>
	public class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			handle == IntPtr.Zero ? null : (Jvm.ValueOf (handle) as IEnumerable)?.Cast<T> ().ToList () ?? new List<T> ();
		public static IntPtr ToLocalJniHandle (IList<T> list) => list == null ? IntPtr.Zero : Jvm.New ("java/util/ArrayList", list.ToList ());
	}

	public class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			handle == IntPtr.Zero ? null : (Jvm.ValueOf (handle) as IEnumerable)?.Cast<T> ().ToHashSet () ?? new HashSet<T> ();
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => items == null ? IntPtr.Zero : Jvm.New ("java/util/HashSet", items.ToHashSet ());
	}

	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			handle == IntPtr.Zero ? null : Jvm.ValueOf (handle) as IDictionary<K, V> ?? new Dictionary<K, V> ();
	}
}
