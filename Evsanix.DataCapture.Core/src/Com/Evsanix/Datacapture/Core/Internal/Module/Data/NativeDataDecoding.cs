/*
 * Links a Java decoding hook, which turns a byte array plus a list of EncodingRange entries into a
 * string, with .NET, along with a factory that holds one decoder. A managed subclass of
 * NativeDataDecoding overrides Decode and Java reaches it through the handler and n_Decode pair;
 * NativeDataDecodingInvoker goes the other way, calling a Java implementation from .NET. In both
 * directions the bytes are copied across and copied back after the call, so in-place edits made by
 * the callee reach the caller. NativeDataDecodingFactory.DataDecoding reads and replaces the
 * decoder through static Java methods, so the value is held on the Java side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Data {

	/// <summary>
	///  Decoding module internal API.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecoding", DoNotGenerateAcw=true)]
	public abstract class NativeDataDecoding : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Cached marshaling delegate for the Java decode callback; the PPLL_L shape means two
		/// object arguments in and one object reference out.
		/// </summary>
		static Delegate? cb_decode_arrayBLjava_util_ArrayList_;
#pragma warning restore 0169
		/// <summary>
		/// The runtime calls this by the name in Decode's Register attribute; the delegate is built
		/// on the first call and reused afterwards.
		/// </summary>
		static Delegate GetDecode_arrayBLjava_util_ArrayList_Handler ()
		{
			if (cb_decode_arrayBLjava_util_ArrayList_ == null)
				cb_decode_arrayBLjava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decode_arrayBLjava_util_ArrayList_);
			return cb_decode_arrayBLjava_util_ArrayList_;
		}

		/// <summary>
		/// native_p0 is a Java byte[] and native_p1 a Java list, and the Java caller keeps
		/// ownership of both.
		/// </summary>
		static IntPtr n_Decode_arrayBLjava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Data.NativeDataDecoding __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Data.NativeDataDecoding> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed byte[]; a null Java array gives null.
			byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the Java list for managed access; a null handle gives null.
			global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange>? p1 = global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! operators let nulls through to an override whose parameters are declared
			// non-nullable, so implementations can still receive null for either argument.
			string __ret = __this.Decode (p0!, p1!);
			// Writes the managed bytes back into the Java array, so changes the override made in
			// place are visible to the Java caller.
			if (p0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}
			// Returns a new Java string local reference for JNI to pass back to the caller.
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecoding']/method[@name='decode' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.util.ArrayList<com.evsanix.datacapture.core.common.buffer.EncodingRange>']]"
		[global::Android.Runtime.Register ("decode", "([BLjava/util/ArrayList;)Ljava/lang/String;", "GetDecode_arrayBLjava_util_ArrayList_Handler")]
		public abstract string Decode (byte[] p0, global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange> p1);

		/// <summary>
		/// Lookup table bound to NativeDataDecoding; the public constructor resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecoding", typeof (NativeDataDecoding));

		/// <summary>
		/// Hides the inherited class_ref so callers get this Java class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java decoder; transfer decides who owns the reference.
		/// </summary>
		protected NativeDataDecoding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecoding']/constructor[@name='NativeDataDecoding' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeDataDecoding () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same two-step construction as NativeDate's constructor: stop if a handle already
			// exists, otherwise create a Java object of the runtime type, take its handle, then
			// finish construction.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}

	/// <summary>
	/// Wrapper for Java decoders that have no managed subclass; its Decode calls the Java method
	/// directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecoding", DoNotGenerateAcw=true)]
	internal class NativeDataDecodingInvoker : NativeDataDecoding {

		public NativeDataDecodingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecoding']/method[@name='decode' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.util.ArrayList<com.evsanix.datacapture.core.common.buffer.EncodingRange>']]"
		[global::Android.Runtime.Register ("decode", "([BLjava/util/ArrayList;)Ljava/lang/String;", "GetDecode_arrayBLjava_util_ArrayList_Handler")]
		public override unsafe string Decode (byte[] p0, global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange>? p1)
		{
			const string __id = "decode.([BLjava/util/ArrayList;)Ljava/lang/String;";
			// Copies the managed bytes into a new Java array local reference; no array is made for
			// a null p0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			// Builds a Java list local reference holding the ranges, freed in the finally block.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Core.Common.Buffer.EncodingRange>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Virtual JNI call, so the Java object's own decode runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Converts the returned Java string to .NET and frees its local reference; the !
				// asserts non-null without checking it.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// There is a Java array to copy back and free only when p0 was non-null.
				if (p0 != null) {
					// Copies Java-side edits back into p0 before the reference is freed; since
					// this sits in finally, it also happens when decode throws.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Frees the list reference on both the success and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps both managed arguments reachable until the JNI call and the copy-back are
				// done, so they cannot be collected during the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Table bound to the invoker type and used only by its Decode override.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecoding", typeof (NativeDataDecodingInvoker));
	}

	/// <summary>
	///  Factory class for data decoding modules.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecodingFactory", DoNotGenerateAcw=true)]
	public abstract class NativeDataDecodingFactory : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java factory object; transfer decides who owns the reference.
		/// </summary>
		protected NativeDataDecodingFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecodingFactory']/constructor[@name='NativeDataDecodingFactory' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeDataDecodingFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same two-step construction as the other constructors in this file: skip when a
			// handle exists, otherwise create a Java object for the runtime type.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Static property backed by Java getDataDecoding and setDataDecoding; the decoder lives in
		/// Java, so every .NET caller reads and replaces the same one.
		/// </summary>
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Data.NativeDataDecoding? DataDecoding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecodingFactory']/method[@name='getDataDecoding' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDataDecoding", "()Lcom/evsanix/datacapture/core/internal/module/data/NativeDataDecoding;", "")]
			get {
				const string __id = "getDataDecoding.()Lcom/evsanix/datacapture/core/internal/module/data/NativeDataDecoding;";
				try {
					// Static call with no arguments, matching the Java getter.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// A Java decoder with no managed subclass comes back as
					// NativeDataDecodingInvoker, and a zero handle gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Data.NativeDataDecoding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.data']/class[@name='NativeDataDecodingFactory']/method[@name='setDataDecoding' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.module.data.NativeDataDecoding']]"
			[global::Android.Runtime.Register ("setDataDecoding", "(Lcom/evsanix/datacapture/core/internal/module/data/NativeDataDecoding;)V", "")]
			set {
				const string __id = "setDataDecoding.(Lcom/evsanix/datacapture/core/internal/module/data/NativeDataDecoding;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value goes to Java as a zero handle, which Java sees as null;
					// otherwise the peer's existing handle is passed and no new reference is made.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps value, and so its handle, alive until the Java setter has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lookup table bound to NativeDataDecodingFactory; the static DataDecoding accessors use
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecodingFactory", typeof (NativeDataDecodingFactory));
	}

	/// <summary>
	/// Wrapper used when a Java factory object has no managed subclass; it adds no members beyond
	/// the peer overrides.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecodingFactory", DoNotGenerateAcw=true)]
	internal class NativeDataDecodingFactoryInvoker : NativeDataDecodingFactory {

		public NativeDataDecodingFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Table bound to the invoker type, so peer lookups report
		/// NativeDataDecodingFactoryInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/data/NativeDataDecodingFactory", typeof (NativeDataDecodingFactoryInvoker));
	}
}
