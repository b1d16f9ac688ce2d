// Stand-in for Java.Interop (the JNI layer of the Android runtime). There is no JVM and no maker's
// engine here: Jvm below hands out handles, answers a call that returns an object with a fresh handle
// of that class so peers can be made, gives 0 / false / empty strings and collections otherwise,
// keeps the strings and arrays it was given, and never calls back into managed code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable { }

	/// <summary>The handle table that stands in for the JVM's objects.</summary>
	static class Jvm
	{
		sealed class Entry { public string Class; public object Value; }

		static long next = 0x1000;
		static readonly ConcurrentDictionary<IntPtr, Entry> objects = new ConcurrentDictionary<IntPtr, Entry> ();
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr> ();
		static readonly ConcurrentDictionary<string, IntPtr> staticFields = new ConcurrentDictionary<string, IntPtr> ();
		static readonly ConcurrentDictionary<IntPtr, WeakReference<Java.Lang.Object>> peers = new ConcurrentDictionary<IntPtr, WeakReference<Java.Lang.Object>> ();

		public static IntPtr New (string jniClass, object value = null)
		{
			var handle = (IntPtr) Interlocked.Increment (ref next);
			objects [handle] = new Entry { Class = jniClass, Value = value };
			return handle;
		}

		public static IntPtr ClassRef (string jniClass) => classes.GetOrAdd (jniClass, c => New ("java/lang/Class", c));

		public static string ClassOf (IntPtr handle) => objects.TryGetValue (handle, out var e) ? e.Class : null;

		public static object ValueOf (IntPtr handle) => objects.TryGetValue (handle, out var e) ? e.Value : null;

		public static void SetValue (IntPtr handle, object value)
		{
			if (objects.TryGetValue (handle, out var e))
				e.Value = value;
		}

		/// <summary>A static field keeps its object, so a Java enum constant is the same peer each time.</summary>
		public static IntPtr StaticField (string jniClass, string encodedMember) =>
			staticFields.GetOrAdd (jniClass + "." + encodedMember, k => Return (encodedMember));

		/// <summary>What a call returns, read from the return type at the end of its JNI signature.</summary>
		public static IntPtr Return (string signature)
		{
			var type = signature.Substring (signature.LastIndexOf (')') + 1);
			if (type.StartsWith ("L"))
				return New (type.Substring (1, type.Length - 2), type == "Ljava/lang/String;" ? "" : null);
			return type.StartsWith ("[") ? New (type) : IntPtr.Zero;
		}

		public static string JniName (Type type) =>
			type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.FullName.Replace ('.', '/');

		public static void Bind (IntPtr handle, Java.Lang.Object peer) => peers [handle] = new WeakReference<Java.Lang.Object> (peer);

		public static void Unbind (IntPtr handle) => peers.TryRemove (handle, out _);

		public static T Peer<T> (IntPtr handle) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (peers.TryGetValue (handle, out var weak) && weak.TryGetTarget (out var known) && known is T same)
				return same;
			var type = typeof (T);
			// Like the real runtime, an interface or abstract class is wrapped by its Invoker.
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker") ??
					throw new InvalidCastException ($"No invoker for {typeof (T).FullName}.");
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) { this = default; z = value; }
		public JniArgumentValue (short value) { this = default; s = value; }
		public JniArgumentValue (int value) { this = default; i = value; }
		public JniArgumentValue (long value) { this = default; j = value; }
		public JniArgumentValue (float value) { this = default; f = value; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}

	public sealed class JniType
	{
		internal JniType (string name) { PeerReference = new JniObjectReference (Jvm.ClassRef (name)); }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (jniPeerTypeName);
			StaticMethods = new JniStaticMethods ();
			StaticFields = new JniStaticFields (jniPeerTypeName);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		public sealed class JniInstanceMethods
		{
			readonly string jniClass;
			internal JniInstanceMethods (string jniClass) { this.jniClass = jniClass; }

			/// <summary>Makes the Java object for a managed type: its own class, or this one.</summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference (Jvm.New (declaringType == null ? jniClass : Jvm.JniName (declaringType)));
			/// <summary>
			/// Empty in this stub; Java.Interop runs the Java constructor here.
			/// </summary>
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (Jvm.Return (encodedMember));
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (Jvm.Return (encodedMember));
			/// <summary>
			/// The void invokes do nothing in this stub, whereas Java.Interop calls the Java
			/// method.
			/// </summary>
			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			/// <summary>
			/// Every Boolean invoke returns false here, whatever the Java method would give.
			/// </summary>
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			/// <summary>
			/// The numeric invokes always return 0 in this stub instead of calling the Java method.
			/// </summary>
			public unsafe float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public unsafe long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		}

		public sealed class JniStaticMethods
		{
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new JniObjectReference (Jvm.Return (encodedMember));
			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			/// <summary>
			/// This stub always returns false from a static Boolean call and runs nothing.
			/// </summary>
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => false;
		}

		public sealed class JniStaticFields
		{
			readonly string jniClass;
			internal JniStaticFields (string jniClass) { this.jniClass = jniClass; }
			public JniObjectReference GetObjectValue (string encodedMember) => new JniObjectReference (Jvm.StaticField (jniClass, encodedMember));
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}

	public static class TypeManager
	{
		static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ConcurrentDictionary<string, Converter<string, Type>> ();

		/// <summary>Finds "javaType:Managed.Name" in a package table and gives the managed name.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var mapping in mappings)
				if (mapping.StartsWith (javaType + ":", StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1).Replace ('/', '+');
			return null;
		}

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}
	}
}
