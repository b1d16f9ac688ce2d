/*
 * Represents a Java enum with the constants NONE, X and Y as a sealed .NET class. Each constant
 * property reads its Java static field again on every get, and ValueOf and Values call the enum's
 * static valueOf and values methods. All of them resolve through the single _members table
 * declared at the end.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry {

	/// <summary>
	///  An enum for X and Y axes selection. 
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis", DoNotGenerateAcw=true)]
	public sealed class NativeAxis : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.geometry']/class[@name='NativeAxis']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis None {
			// The static field is read on each access and the local reference is handed to
			// GetObject to own; the ! asserts a non-null result without checking it.
			get {
				return GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis> (_members.StaticFields.GetObjectValue ("NONE.Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.geometry']/class[@name='NativeAxis']/field[@name='X']"
		[Register ("X")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis X {
			// Same per-access field read as None, for the X constant.
			get {
				return GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis> (_members.StaticFields.GetObjectValue ("X.Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.geometry']/class[@name='NativeAxis']/field[@name='Y']"
		[Register ("Y")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis Y {
			// Same per-access field read as None, for the Y constant.
			get {
				return GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis> (_members.StaticFields.GetObjectValue ("Y.Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so callers get this enum's Java class handle.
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
		/// Internal, so managed code outside this assembly cannot wrap arbitrary handles as axes;
		/// the constant values themselves come from the Java side.
		/// </summary>
		internal NativeAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.geometry']/class[@name='NativeAxis']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis? ValueOf (string? name)
		{
			// Makes a Java string local reference from the .NET name, which the finally block must
			// free.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf matches names exactly and is case-sensitive; a name that
				// matches no constant makes Java throw, and that exception surfaces from this
				// call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;", __args);
				return GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so an unknown name does not leave the string
				// reference behind.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.geometry']/class[@name='NativeAxis']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis[]? Values ()
		{
			// Copies the returned Java array into a new NativeAxis[] and takes ownership of the
			// array reference; elements follow the Java declaration order.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis));
		}

		/// <summary>
		/// One table shared by the properties and both static methods, keyed to the Java enum
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/common/geometry/NativeAxis", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Geometry.NativeAxis));
	}

}
