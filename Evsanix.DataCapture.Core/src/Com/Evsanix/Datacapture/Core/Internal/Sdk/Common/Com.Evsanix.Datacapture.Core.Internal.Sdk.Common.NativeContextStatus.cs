/*
 * Wraps a Java status object that carries a text message and an integer code, so managed code can
 * create one and read both values back through JNI. A single static `_members` table, resolved
 * from the Java class name, supplies the class handle, the threshold properties and the method
 * invokers. The constructor and both getters route their calls through that table. Each getter
 * call crosses into the Java runtime, and nothing is cached on the managed side.
 */
#pragma warning disable 1591

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Common {
	using System;
	using Android.Runtime;
	using Java.Interop;

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/common/NativeContextStatus", DoNotGenerateAcw=true)]
	public sealed partial class NativeContextStatus : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI name. `class_ref`, `ThresholdClass` and every invoke
		/// in this class read from this table, so the name must match the Java class exactly or all
		/// of them fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/common/NativeContextStatus", typeof (NativeContextStatus));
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
		/// Binds this wrapper to an existing Java object; `transfer` decides whether the wrapper
		/// takes over the passed reference or leaves it to the caller.
		/// </summary>
		internal NativeContextStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatus']/constructor[@name='NativeContextStatus' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe NativeContextStatus (string message, int code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero `Handle` means the Java object already exists and is bound to this
			// wrapper, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a JNI local string reference. The `finally` block deletes it
			// whether construction succeeds or throws, so the local reference table does not grow
			// with each instance.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (code);
				// Creation is split in two. Start allocates the Java object, `SetHandle` binds it
				// to this wrapper and takes over the local reference, then Finish runs the
				// `(String,int)` constructor. The signature string must match the two-slot
				// argument array built above.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatus']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			[global::Android.Runtime.Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
			
				// Makes a virtual JNI call on the Java object, so a Java subclass's override of
				// `getCode` is reached.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.common']/class[@name='NativeContextStatus']/method[@name='getMessage' and count(parameter)=0]"
		public unsafe string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// `TransferLocalRef` lets `GetString` free the returned local reference after
				// converting it. The `!` only silences the nullable warning and does not check the
				// value.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
