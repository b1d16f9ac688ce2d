/*
 * Binds the abstract Java class NativeAutoSelectionStrategy for .NET for Android, offering a
 * static Create, a conversion to NativeSelectionStrategy and JSON output. It follows the same
 * pattern as NativeAimerSelection: managed calls resolve through the _members cache of JNI IDs,
 * while Java calls into a managed subclass enter the static n_ methods, whose delegates the
 * Get…Handler methods create once and give to the runtime. The parameterless constructor makes the
 * Java object for a managed subclass, and the two-argument one wraps a Java object that already
 * exists.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAutoSelectionStrategy", DoNotGenerateAcw=true)]
	public abstract partial class NativeAutoSelectionStrategy : global::Java.Lang.Object {

		/// <summary>
		/// Resolves JNI IDs by Java class name; if the name did not match the Java class, every
		/// call below would fail when it ran.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAutoSelectionStrategy", typeof (NativeAutoSelectionStrategy));

		/// <summary>
		/// JNI class handle taken from the same cache, for code that needs the Java class object.
		/// </summary>
		internal  static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, lets the runtime distinguish this binding type from a managed
		/// subclass when choosing how to dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java object; transfer tells whether the wrapper
		/// now owns the reference.
		/// </summary>
		protected NativeAutoSelectionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeAutoSelectionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the runtime has already attached a Java object, such as one
			// Java created itself.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type so a managed subclass gets an instance of its own Java
				// class instead of this abstract one.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle has to be set before FinishCreateInstance, which runs the Java
				// constructor on it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_asSelectionStrategy;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this when it registers a managed subclass's native methods;
		/// JNINativeWrapper adds the runtime's exception handling around the callback.
		/// </summary>
		static Delegate GetAsSelectionStrategyHandler ()
		{
			if (cb_asSelectionStrategy == null)
				cb_asSelectionStrategy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsSelectionStrategy);
			return cb_asSelectionStrategy;
		}

		/// <summary>
		/// Java-to-managed path for asSelectionStrategy: wraps the Java this without taking its
		/// reference, calls the override and returns a new local reference to the result.
		/// </summary>
		static IntPtr n_AsSelectionStrategy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAutoSelectionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsSelectionStrategy ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("create", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAutoSelectionStrategy;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAutoSelectionStrategy Create ()
		{
			// Name and JNI signature joined by a dot, the key _members uses to find the static
			// method.
			const string __id = "create.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAutoSelectionStrategy;";
			try {
				// TransferLocalRef gives the returned wrapper the local reference; for an abstract
				// type the runtime wraps a plain Java instance with a concrete invoker type.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAutoSelectionStrategy> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAutoSelectionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString makes a new Java string reference from the managed result for the
			// caller.
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridden by managed subclasses; the Register connector sends Java calls to those
		/// overrides.
		/// </summary>
		[global::Android.Runtime.Register ("asSelectionStrategy", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;", "GetAsSelectionStrategyHandler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy AsSelectionStrategy ();

		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public abstract string ToJson ();
	}
}
