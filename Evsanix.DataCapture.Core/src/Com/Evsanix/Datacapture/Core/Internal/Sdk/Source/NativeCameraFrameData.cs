/*
 * Exposes a Java frame-data class to .NET. Static factories pass a width, a height, a byte array,
 * a pool, an orientation, a mirror axis and capture parameters to Java and wrap the Java object
 * that comes back. The abstract AsFrameData, Release, Retain and TakeBuffer come from one of two
 * places: a managed subclass, which Java reaches through the lazily built delegates and the n_
 * callbacks, or NativeCameraFrameDataInvoker, which forwards each call to the Java object itself.
 * Both classes name the same Java class, and each has its own peer-member table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData", DoNotGenerateAcw=true)]
	public abstract class NativeCameraFrameData : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class behind this type. It is read from the same _members table that
		/// every call below resolves its methods through.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table that caches the Java class and method IDs for this type.
			// The invoker overrides this with a table of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The runtime compares these threshold values with the instance's actual type when it
			// chooses between virtual and non-virtual Java calls. Both come from _members, so they
			// describe the Java class named there.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members, here NativeCameraFrameData itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer argument says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected NativeCameraFrameData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/constructor[@name='NativeCameraFrameData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeCameraFrameData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is used instead of this class so that a managed subclass gets an instance
			// of its own Java counterpart, and Java calls to the abstract methods then reach that
			// subclass's overrides.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new Java object and turns the temporary local reference into one this
			// peer owns. This has to happen before FinishCreateInstance, which completes
			// construction on the attached peer.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for asFrameData, built on first request and then reused. It stays null until
		/// GetAsFrameDataHandler runs.
		/// </summary>
		static Delegate? cb_asFrameData;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AsFrameData. When a managed
		/// subclass registers its native methods, the runtime asks this for the callback that
		/// Java's asFrameData should land in.
		/// </summary>
		static Delegate GetAsFrameDataHandler ()
		{
			// The check takes no lock, so two threads may each build a delegate. Either one wraps
			// the same n_AsFrameData, so whichever is kept behaves the same.
			if (cb_asFrameData == null)
				cb_asFrameData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsFrameData);
			return cb_asFrameData;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java this without taking over
		/// Java's reference, then calls the subclass's AsFrameData override.
		/// </summary>
		static IntPtr n_AsFrameData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Java gets a new local reference of its own, separate from the reference the managed
			// result wrapper keeps, and that local reference is valid for this call frame.
			return JNIEnv.ToLocalJniHandle (__this.AsFrameData ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for release, built and cached the same way as cb_asFrameData.
		/// </summary>
		static Delegate? cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Called from Java's release on a managed subclass. It looks up the existing peer without
		/// owning the reference and calls the subclass's Release.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for retain, built on first use by GetRetainHandler.
		/// </summary>
		static Delegate? cb_retain;
#pragma warning disable 0169
		static Delegate GetRetainHandler ()
		{
			if (cb_retain == null)
				cb_retain = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Retain);
			return cb_retain;
		}

		/// <summary>
		/// Called from Java's retain on a managed subclass and forwarded to the override with no
		/// arguments or result.
		/// </summary>
		static void n_Retain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Retain ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for takeBuffer, built on first use by GetTakeBufferHandler.
		/// </summary>
		static Delegate? cb_takeBuffer;
#pragma warning disable 0169
		static Delegate GetTakeBufferHandler ()
		{
			if (cb_takeBuffer == null)
				cb_takeBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_TakeBuffer);
			return cb_takeBuffer;
		}

		/// <summary>
		/// Called from Java's takeBuffer on a managed subclass. The override's byte[] is copied
		/// into a new Java byte array, so writes made later to the managed array are not seen by
		/// Java.
		/// </summary>
		static IntPtr n_TakeBuffer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.TakeBuffer ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='asFrameData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asFrameData", "()Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;", "GetAsFrameDataHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData AsFrameData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='create' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameDataPool'] and parameter[5][@type='int'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.common.geometry.NativeAxis'] and parameter[7][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameters']]"
		[global::Android.Runtime.Register ("create", "(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? Create (int width, int height, byte[]? buffer, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameDataPool? pool, int orientation, global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis? mirrorAxis, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters? captureParameters)
		{
			// Copies the managed bytes into a new Java byte array, because Java cannot read a
			// managed array directly. Java works on this copy for the duration of the call.
			global::System.IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				// Seven stack slots, filled in the order of the JNI signature: two ints, the byte
				// array, the pool, an int, the axis and the capture parameters. The order must
				// match that signature slot by slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_buffer);
				// A null wrapper is sent as a null Java reference. A non-null one is cast to
				// Java.Lang.Object to read its handle.
				__args [3] = new JniArgumentValue (pool == null ? IntPtr.Zero : ((global::Java.Lang.Object) pool).Handle);
				__args [4] = new JniArgumentValue (orientation);
				__args [5] = new JniArgumentValue (mirrorAxis == null ? IntPtr.Zero : ((global::Java.Lang.Object) mirrorAxis).Handle);
				__args [6] = new JniArgumentValue (captureParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) captureParameters).Handle);
				// The lookup key joins the Java method name and its JNI signature. It must match
				// the Java declaration exactly, or the method lookup fails at run time.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", __args);
				// TransferLocalRef lets the wrapper take over and release the returned local
				// reference. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even if the Java call throws. Changes Java made to its copy of the
				// array are written back into the caller's array, and then the temporary Java
				// array is freed. With a null buffer both steps are skipped.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				// Keeps the managed wrappers reachable until the Java call has returned, so the
				// garbage collector cannot release their handles while Java is still using them.
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (pool);
				global::System.GC.KeepAlive (mirrorAxis);
				global::System.GC.KeepAlive (captureParameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='createFromArgbBuffer' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameDataPool'] and parameter[5][@type='int'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.common.geometry.NativeAxis'] and parameter[7][@type='int'] and parameter[8][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameters']]"
		[global::Android.Runtime.Register ("createFromArgbBuffer", "(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;ILcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? CreateFromArgbBuffer (int width, int height, byte[]? buffer, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameDataPool? pool, int orientation, global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis? mirrorAxis, int rowStride, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters? captureParameters)
		{
			// Follows the same steps as Create, but takes eight slots because rowStride is passed
			// as well.
			global::System.IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_buffer);
				__args [3] = new JniArgumentValue (pool == null ? IntPtr.Zero : ((global::Java.Lang.Object) pool).Handle);
				__args [4] = new JniArgumentValue (orientation);
				__args [5] = new JniArgumentValue (mirrorAxis == null ? IntPtr.Zero : ((global::Java.Lang.Object) mirrorAxis).Handle);
				__args [6] = new JniArgumentValue (rowStride);
				__args [7] = new JniArgumentValue (captureParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) captureParameters).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createFromArgbBuffer.(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;ILcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same write-back and cleanup as in Create: the caller's array receives Java's
				// changes, then the temporary copy is freed.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (pool);
				global::System.GC.KeepAlive (mirrorAxis);
				global::System.GC.KeepAlive (captureParameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='createFromNv21Buffer' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameDataPool'] and parameter[5][@type='int'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.common.geometry.NativeAxis'] and parameter[7][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameters']]"
		[global::Android.Runtime.Register ("createFromNv21Buffer", "(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? CreateFromNv21Buffer (int width, int height, byte[]? buffer, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameDataPool? pool, int orientation, global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis? mirrorAxis, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters? captureParameters)
		{
			// Same marshalling as Create; only the Java method name differs.
			global::System.IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_buffer);
				__args [3] = new JniArgumentValue (pool == null ? IntPtr.Zero : ((global::Java.Lang.Object) pool).Handle);
				__args [4] = new JniArgumentValue (orientation);
				__args [5] = new JniArgumentValue (mirrorAxis == null ? IntPtr.Zero : ((global::Java.Lang.Object) mirrorAxis).Handle);
				__args [6] = new JniArgumentValue (captureParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) captureParameters).Handle);
				// The argument layout matches Create's seven slots, so the signature string is
				// identical apart from the method name.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createFromNv21Buffer.(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (pool);
				global::System.GC.KeepAlive (mirrorAxis);
				global::System.GC.KeepAlive (captureParameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='createFromYuv420Buffer' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraFrameDataPool'] and parameter[5][@type='int'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.common.geometry.NativeAxis'] and parameter[7][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeCameraCaptureParameters']]"
		[global::Android.Runtime.Register ("createFromYuv420Buffer", "(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData? CreateFromYuv420Buffer (int width, int height, byte[]? buffer, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameDataPool? pool, int orientation, global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis? mirrorAxis, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameters? captureParameters)
		{
			// Same marshalling as Create; only the Java method name differs.
			global::System.IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_buffer);
				__args [3] = new JniArgumentValue (pool == null ? IntPtr.Zero : ((global::Java.Lang.Object) pool).Handle);
				__args [4] = new JniArgumentValue (orientation);
				__args [5] = new JniArgumentValue (mirrorAxis == null ? IntPtr.Zero : ((global::Java.Lang.Object) mirrorAxis).Handle);
				__args [6] = new JniArgumentValue (captureParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) captureParameters).Handle);
				// The signature string matches Create's apart from the name, so the seven slots
				// above keep the same order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createFromYuv420Buffer.(II[BLcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameDataPool;ILcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameters;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraFrameData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies Java's changes back and frees the temporary array, and does neither when
				// buffer is null.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				global::System.GC.KeepAlive (buffer);
				global::System.GC.KeepAlive (pool);
				global::System.GC.KeepAlive (mirrorAxis);
				global::System.GC.KeepAlive (captureParameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='getByteBuffer' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.data.NativeFrameData']]"
		[global::Android.Runtime.Register ("getByteBuffer", "(Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)[B", "")]
		public static unsafe byte[] GetByteBuffer (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData frameData)
		{
			// A null frameData is sent to Java as a null reference, and GC.KeepAlive in the
			// finally keeps the wrapper reachable until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (frameData == null ? IntPtr.Zero : ((global::Java.Lang.Object) frameData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getByteBuffer.(Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;)[B", __args);
				// The returned Java array is copied into a new managed byte[] and its local
				// reference is released, so writing to the result does not change Java's data.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (frameData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public abstract void Release ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='retain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retain", "()V", "GetRetainHandler")]
		public abstract void Retain ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='takeBuffer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("takeBuffer", "()[B", "GetTakeBufferHandler")]
		public abstract byte [] TakeBuffer ();

		/// <summary>
		/// Table for the abstract class, keyed to the Java class name and to this managed type. The
		/// constructor, the static factories and GetByteBuffer all resolve their method IDs through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData", typeof (NativeCameraFrameData));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData", DoNotGenerateAcw=true)]
	internal class NativeCameraFrameDataInvoker : NativeCameraFrameData {

		/// <summary>
		/// The runtime uses this wrapper for Java objects of this class that have no more specific
		/// managed type. The constructor only attaches the handle.
		/// </summary>
		public NativeCameraFrameDataInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// A table of its own, keyed to the invoker type, so the calls below resolve their
			// method IDs through it.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports NativeCameraFrameDataInvoker as the threshold type instead of the abstract
			// base.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='asFrameData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asFrameData", "()Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;", "GetAsFrameDataHandler")]
		public unsafe override global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData AsFrameData ()
		{
			// Lookup key: the Java method name plus its JNI signature.
			const string __id = "asFrameData.()Lcom/evsanix/datacapture/core/internal/sdk/data/NativeFrameData;";
		
			// InvokeAbstractObjectMethod makes a virtual Java call, so the implementation in the
			// object's concrete Java class runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned local reference is handed to the new wrapper, which releases it. A null
			// Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.NativeFrameData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public unsafe override void Release ()
		{
			const string __id = "release.()V";
		
			// Passes no arguments, hence null. Whatever release does takes place on the Java side.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='retain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("retain", "()V", "GetRetainHandler")]
		public unsafe override void Retain ()
		{
			const string __id = "retain.()V";
		
			// Forwards to the Java object's retain with no arguments and no result.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraFrameData']/method[@name='takeBuffer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("takeBuffer", "()[B", "GetTakeBufferHandler")]
		public unsafe override byte [] TakeBuffer ()
		{
			const string __id = "takeBuffer.()[B";
		
			// Virtual Java call, so the concrete class's takeBuffer runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Copies the Java array into a new managed byte[] and frees the local reference.
			// Writes to the result stay on the managed side.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		/// <summary>
		/// Separate from the base table so that ThresholdType and the method IDs here belong to the
		/// invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraFrameData", typeof (NativeCameraFrameDataInvoker));
	}
}
