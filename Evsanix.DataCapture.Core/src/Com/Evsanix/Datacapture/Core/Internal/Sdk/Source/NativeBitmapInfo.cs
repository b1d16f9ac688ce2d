/*
 * Binds an abstract Java class that describes a bitmap, together with its static factory. The
 * parameterless constructor creates the matching Java object for a managed subclass and links the
 * two. The protected constructor wraps a Java object that already exists. Create copies a managed
 * byte array into a new Java array, calls the Java factory, and copies the array back into the
 * managed one afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapInfo']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo", DoNotGenerateAcw=true)]
	public abstract class NativeBitmapInfo : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo", typeof (NativeBitmapInfo));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java reference. NativeBitmapInfoInvoker and the runtime use it.
		/// </summary>
		protected NativeBitmapInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapInfo']/constructor[@name='NativeBitmapInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeBitmapInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the object was created from the Java side and the wrapper is
			// already linked, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() gives the runtime type, so for a managed subclass the new Java object
			// belongs to that subclass's Java class rather than to NativeBitmapInfo.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor. That way,
			// any callback the constructor makes into overridden methods finds this managed
			// instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeBitmapInfo']/method[@name='create' and count(parameter)=7 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeBitmapConfig'] and parameter[2][@type='com.evsanix.datacapture.core.internal.sdk.source.NativeByteOrder'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("create", "(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;[BIIII)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapInfo Create (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapConfig config, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeByteOrder byteOrder, byte[]? data, int width, int height, int rowStride, int orientation)
		{
			// Java works on this copy, not on the managed array itself.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// Null enum arguments become Java nulls; nothing is checked here.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [1] = new JniArgumentValue ((byteOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteOrder).Handle);
				__args [2] = new JniArgumentValue (native_data);
				// All four ints are passed to Java unchanged. Nothing here checks their sign or
				// that they fit the length of data.
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				__args [5] = new JniArgumentValue (rowStride);
				__args [6] = new JniArgumentValue (orientation);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapConfig;Lcom/evsanix/datacapture/core/internal/sdk/source/NativeByteOrder;[BIIII)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeBitmapInfo;", __args);
				// The class is abstract, so a returned Java object without its own managed binding
				// is wrapped as NativeBitmapInfoInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeBitmapInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// A Java array exists only when data was non-null, so the copy-back and release
				// are skipped for null. The copy-back runs even if the call threw. For example, if
				// data is {1,2,3} and Java sets element 0 to 9, data is {9,2,3} afterwards.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// These calls keep all three arguments reachable until Java and the copy-back are
				// done.
				GC.KeepAlive (config);
				GC.KeepAlive (byteOrder);
				GC.KeepAlive (data);
			}
		}
	}
}
