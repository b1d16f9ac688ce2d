// Stand-in for the Java classes of Mono.Android that the Evsanix binding code names (java.lang,
// java.util, android.util) and for the Kotlin stdlib interfaces: peers over the JVM-less handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>A managed subclass gets a Java object of its own class, as an ACW would.</summary>
		public Object ()
		{
			SetHandle (Jvm.New (Jvm.JniName (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Ownership is ignored in this stub, unlike Mono.Android, where TransferLocalRef makes a
		/// global reference from the local one and deletes the local one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Jvm.Bind (value, this);
		}

		/// <summary>
		/// Both overloads ignore transfer here; in Mono.Android a transferred reference is released
		/// once the peer is found or made.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => Jvm.Peer<T> (handle);
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => Jvm.Peer<T> (handle);

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			Jvm.Unbind (Handle);
			Handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		internal Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>Java exceptions are managed exceptions, so binding code can catch them.</summary>
	public class Exception : System.Exception { }

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	/// <summary>A boxed number keeps the value it was made with.</summary>
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Integer (int value) : base (Jvm.New ("java/lang/Integer", value), JniHandleOwnership.TransferLocalRef) { }
		public int IntValue () => Jvm.ValueOf (Handle) is int value ? value : 0;
	}

	[Register ("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed class Short : Object
	{
		internal Short (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Short (short value) : base (Jvm.New ("java/lang/Short", value), JniHandleOwnership.TransferLocalRef) { }
		public short ShortValue () => Jvm.ValueOf (Handle) is short value ? value : (short) 0;
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Object
	{
		internal Float (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Float (float value) : base (Jvm.New ("java/lang/Float", value), JniHandleOwnership.TransferLocalRef) { }
		public float FloatValue () => Jvm.ValueOf (Handle) is float value ? value : 0;
	}
}

namespace Java.Lang.Annotation
{
	public interface IAnnotation : IJavaObject
	{
		Java.Lang.Class AnnotationType ();
	}
}

namespace Java.Util
{
	[Register ("java/util/EnumSet", DoNotGenerateAcw = true)]
	public class EnumSet : Java.Lang.Object
	{
		protected EnumSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/Date", typeof (Date));
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public unsafe long Time => _members.InstanceMethods.InvokeAbstractInt64Method ("getTime.()J", this, null);
	}
}

namespace Android.Util
{
	[Register ("android/util/FloatProperty", DoNotGenerateAcw = true)]
	public abstract class FloatProperty : Java.Lang.Object
	{
		protected FloatProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Kotlin.Jvm.Functions
{
	public interface IFunction0 : IJavaObject { }
	public interface IFunction1 : IJavaObject { }
}

namespace Kotlin.Reflect
{
	public interface IKClass : IJavaObject { }
}
