/*
 * Describes a frame whose image buffer and orientation can be read and which can be retained and
 * released. It works both as a managed base class and as a wrapper over Java objects. Each
 * abstract member has a lazily created delegate and a static `n_` handler: when Java calls the
 * method on an object backed by a managed subclass, the handler resolves the managed instance and
 * runs its override. The invoker covers the reverse path, forwarding each member to Java through a
 * virtual JNI call. Retain and release are only forwarded here; no counting happens in this file.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Data {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/data/NativeFrameData", DoNotGenerateAcw=true)]
	public abstract partial class NativeFrameData : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='getImageBuffer' and count(parameter)=0]"
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeImageBuffer? ImageBuffer {
			// Binds the getter to Java `getImageBuffer` and names the factory that supplies the
			// callback for managed subclasses.
			[global::Android.Runtime.Register ("getImageBuffer", "()Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer;", "GetGetImageBufferHandler")]
			get;
		}

		/// <summary>
		/// Cached callback for `getImageBuffer`; built on first request and then reused.
		/// </summary>
		static Delegate? cb_getImageBuffer;
#pragma warning disable 0169
		static Delegate GetGetImageBufferHandler ()
		{
			// Built only when first requested, and every later call returns the same delegate.
			if (cb_getImageBuffer == null)
				cb_getImageBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageBuffer);
			return cb_getImageBuffer;
		}

		static IntPtr n_GetImageBuffer (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the caller's JNI `this` reference alone while the managed
			// instance is found.
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the buffer's Java peer; a null `ImageBuffer`
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.ImageBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='getOrientation' and count(parameter)=0]"
		public abstract int Orientation {
			// Binds the getter to Java `getOrientation`, returning a plain int, and names its
			// handler factory.
			[global::Android.Runtime.Register ("getOrientation", "()I", "GetGetOrientationHandler")]
			get;
		}

		/// <summary>
		/// Cached callback for `getOrientation`; built on first request and then reused.
		/// </summary>
		static Delegate? cb_getOrientation;
#pragma warning disable 0169
		static Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOrientation);
			return cb_getOrientation;
		}

		static int n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int crosses JNI by value, so no reference handling is needed here, unlike the
			// buffer getter.
			return __this.Orientation;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public abstract void Release ();

		/// <summary>
		/// Cached callback for `release`; created once, the first time `GetReleaseHandler` runs.
		/// </summary>
		static Delegate? cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's `release` call into the managed subclass's override.
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='retain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retain", "()V", "GetRetainHandler")]
		public abstract void Retain ();

		/// <summary>
		/// Cached callback for `retain`; created once, the first time `GetRetainHandler` runs.
		/// </summary>
		static Delegate? cb_retain;
#pragma warning disable 0169
		static Delegate GetRetainHandler ()
		{
			if (cb_retain == null)
				cb_retain = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Retain);
			return cb_retain;
		}

		static void n_Retain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's `retain` call into the managed subclass's override.
			__this.Retain ();
		}
#pragma warning restore 0169

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Class table for `NativeFrameData`; the class handle, threshold properties and
		/// constructor all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/data/NativeFrameData", typeof (NativeFrameData));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java frame object; used by subclasses and by the invoker.
		/// </summary>
		protected NativeFrameData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/constructor[@name='NativeFrameData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeFrameData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already bound, which keeps one managed instance
			// to one Java object.
			if (Handle != IntPtr.Zero)
				return;

			{
				// Creates the Java object for the runtime type, binds it with `SetHandle`, then
				// runs the `()V` constructor; all three steps are needed in this order.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/data/NativeFrameData", DoNotGenerateAcw=true)]
	internal partial class NativeFrameDataInvoker : NativeFrameData {

		/// <summary>
		/// Wraps a Java frame object that has no managed subclass, so the abstract members can be
		/// called on it.
		/// </summary>
		public NativeFrameDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Typed to the invoker so `ThresholdType` reports `NativeFrameDataInvoker`; the Java class
		/// name is the same as the base's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/data/NativeFrameData", typeof (NativeFrameDataInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='getImageBuffer' and count(parameter)=0]"
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeImageBuffer? ImageBuffer {
			[global::Android.Runtime.Register ("getImageBuffer", "()Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer;", "GetGetImageBufferHandler")]
			get {
				const string __id = "getImageBuffer.()Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer;";
			
				// A virtual JNI call, so the Java subclass's `getImageBuffer` answers.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// `TransferLocalRef` lets `GetObject` take over and free the returned local
				// reference. It yields the managed wrapper for the Java buffer, or null when Java
				// returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeImageBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='getOrientation' and count(parameter)=0]"
		public override unsafe int Orientation {
			[global::Android.Runtime.Register ("getOrientation", "()I", "GetGetOrientationHandler")]
			get {
				const string __id = "getOrientation.()I";
			
				// Orientation comes straight from Java as an int, and no range is checked here.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public override unsafe void Release ()
		{
			const string __id = "release.()V";

			// Forwards `release` to the Java object, and nothing is tracked on the managed side.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.data']/class[@name='NativeFrameData']/method[@name='retain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retain", "()V", "GetRetainHandler")]
		public override unsafe void Retain ()
		{
			const string __id = "retain.()V";

			// Forwards `retain` to the Java object; matching it with `Release` is left to the
			// callers and the Java implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
