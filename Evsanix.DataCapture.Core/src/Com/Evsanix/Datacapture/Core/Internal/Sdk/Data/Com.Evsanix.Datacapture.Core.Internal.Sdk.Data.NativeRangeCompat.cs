/*
 * Offers two static Java helpers for the `Range` type: one builds a `Range` from min, max and step
 * shorts, the other asks Java whether a `Range` is valid. Both pass their arguments in a JNI
 * argument array to a static method on the class found by `_members` and convert the result back.
 * No validation happens in managed code. The invoker lets a Java object of this abstract class be
 * wrapped when no managed subclass exists.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Data {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/data/NativeRangeCompat", DoNotGenerateAcw=true)]
	public abstract partial class NativeRangeCompat : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Resolves the Java class by name; both static helpers and the constructor invoke through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/data/NativeRangeCompat", typeof (NativeRangeCompat));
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
		/// Wraps an existing Java object; protected because the class is abstract.
		/// </summary>
		protected NativeRangeCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeRangeCompat']/constructor[@name='NativeRangeCompat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeRangeCompat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			{
				// Creates the Java object for the runtime type, binds it, then runs the `()V`
				// constructor, in that order.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeRangeCompat']/method[@name='create' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='short']]"
		[global::Android.Runtime.Register ("create", "(SSS)Lcom/evsanix/datacapture/core/data/Range;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Data.Range Create (short min, short max, short step)
		{
			const string __id = "create.(SSS)Lcom/evsanix/datacapture/core/data/Range;";
			// Three slots in `min`, `max`, `step` order, matching the `(SSS)` signature. For
			// example, `Create(0, 10, 2)` passes 0, 10 and 2 as Java shorts.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (min);
			__args [1] = new JniArgumentValue (max);
			__args [2] = new JniArgumentValue (step);
			// A static Java call; any checking of the three values is done by Java, not here.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// `TransferLocalRef` lets `GetObject` take over the returned reference. The `!` only
			// silences the nullable warning and does not check the value.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Range> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeRangeCompat']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.data.Range']]"
		[global::Android.Runtime.Register ("isValid", "(Lcom/evsanix/datacapture/core/data/Range;)Z", "")]
		public static unsafe bool IsValid (global::Evsanix.DataCapture.Core.Data.Range range)
		{
			const string __id = "isValid.(Lcom/evsanix/datacapture/core/data/Range;)Z";
			// The `try`/`finally` is there only so `KeepAlive` runs after the Java call on every
			// path.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `range` is passed to Java as a null reference, and Java decides the
				// result.
				__args [0] = new JniArgumentValue (range == null ? IntPtr.Zero : ((global::Java.Lang.Object) range).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps the managed `range` reachable until the Java call returns, so it cannot be
				// collected and its Java reference released while the raw handle is in use.
				global::System.GC.KeepAlive (range);
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/data/NativeRangeCompat", DoNotGenerateAcw=true)]
	internal partial class NativeRangeCompatInvoker : NativeRangeCompat {

		/// <summary>
		/// Wraps a Java object of this class that has no managed subclass, for use where an
		/// instance is needed.
		/// </summary>
		public NativeRangeCompatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Typed to the invoker so `ThresholdType` reports `NativeRangeCompatInvoker`; the Java
		/// class name is the same as the base's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/data/NativeRangeCompat", typeof (NativeRangeCompatInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker type from the invoker's own table instead of the base class's.
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

	}
}
