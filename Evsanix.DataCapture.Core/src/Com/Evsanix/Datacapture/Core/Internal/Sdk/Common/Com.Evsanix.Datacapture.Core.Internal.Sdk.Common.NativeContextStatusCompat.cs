/*
 * Exposes two static Java predicates that classify an integer context status code, plus a default
 * constructor for creating a Java instance or subclassing in managed code. Both predicates put the
 * code into a one-slot JNI argument array and make a static boolean call on the Java class
 * resolved by `_members`. Managed code does no checking of its own, so what any code means is
 * decided entirely by the Java side.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Common {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/NativeContextStatusCompat", DoNotGenerateAcw=true)]
	public abstract partial class NativeContextStatusCompat : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Looked up once per type from the Java class name; the constructor and both static
		/// predicates invoke through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/NativeContextStatusCompat", typeof (NativeContextStatusCompat));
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
		/// Binds to an existing Java object. It is protected because the class is abstract and only
		/// subclasses or the runtime wrap instances this way.
		/// </summary>
		protected NativeContextStatusCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatusCompat']/constructor[@name='NativeContextStatusCompat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeContextStatusCompat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound, so one managed instance never
			// gets two Java peers.
			if (Handle != IntPtr.Zero)
				return;

			{
				// Passing the runtime type of `this` lets a managed subclass be created as its
				// matching Java type. `SetHandle` must bind the reference before Finish runs the
				// `()V` constructor.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatusCompat']/method[@name='isSuccessOrUnknown' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isSuccessOrUnknown", "(I)Z", "")]
		public static unsafe bool IsSuccessOrUnknown (int contextStatusCode)
		{
			const string __id = "isSuccessOrUnknown.(I)Z";

			// The single argument slot lives on the stack only for the duration of this call, so
			// no heap allocation is made.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (contextStatusCode);
			// The Java boolean is returned unchanged; for example, a code of 0 gives whatever the
			// Java `isSuccessOrUnknown(0)` returns.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatusCompat']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isValid", "(I)Z", "")]
		public static unsafe bool IsValid (int contextStatusCode)
		{
			const string __id = "isValid.(I)Z";

			// This is a separate static Java call from `IsSuccessOrUnknown`, and nothing here ties
			// the two answers together.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (contextStatusCode);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

	}
}
