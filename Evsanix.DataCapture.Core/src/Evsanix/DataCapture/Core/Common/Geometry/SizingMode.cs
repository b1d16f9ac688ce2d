/*
 * Binds a Java enum with four constants, one for each form that SizeWithUnitAndAspect exposes, so
 * .NET code can read and compare them. Each constant property reads the matching Java static field
 * through the shared _members table on every access and wraps the result. The internal ValueOf
 * helper turns a Java constant name into its constant through the enum's static valueOf method.
 * The internal Values helper returns all constants as a managed array through the static values
 * method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizingMode", DoNotGenerateAcw=true)]
	public sealed partial class SizingMode : global::Java.Lang.Enum {

		/// <summary>
		/// Reads the HEIGHT_AND_ASPECT_RATIO static field on every access rather than caching it.
		/// The wrapper takes over the local reference from the field read.
		/// </summary>
		[Register ("HEIGHT_AND_ASPECT_RATIO")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode HeightAndAspectRatio {
			get {
				const string __id = "HEIGHT_AND_ASPECT_RATIO.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern, reading SHORTER_DIMENSION_AND_ASPECT_RATIO.
		/// </summary>
		[Register ("SHORTER_DIMENSION_AND_ASPECT_RATIO")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode ShorterDimensionAndAspectRatio {
			get {
				const string __id = "SHORTER_DIMENSION_AND_ASPECT_RATIO.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern, reading WIDTH_AND_ASPECT_RATIO.
		/// </summary>
		[Register ("WIDTH_AND_ASPECT_RATIO")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode WidthAndAspectRatio {
			get {
				const string __id = "WIDTH_AND_ASPECT_RATIO.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern, reading WIDTH_AND_HEIGHT.
		/// </summary>
		[Register ("WIDTH_AND_HEIGHT")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode WidthAndHeight {
			get {
				const string __id = "WIDTH_AND_HEIGHT.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
		
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle of the Java enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Enum base which Java class and
		/// managed type this binding level stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java enum constant; the static properties reach it through GetObject.
		/// </summary>
		internal SizingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Looks up a constant by its Java name. For example, "WIDTH_AND_HEIGHT" gives the same
		/// Java constant that WidthAndHeight reads. As with any Java enum, a name that matches no
		/// constant makes Java throw.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode ValueOf (string name)
		{
			// The name is copied into a new Java string, and its local reference is deleted in
			// finally whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Calls the static values method and converts the returned Java array into a SizingMode[],
		/// with one element per enum constant in Java declaration order.
		/// </summary>
		[Register ("values", "()[Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode[] Values ()
		{
			return (global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode));
		}
		/// <summary>
		/// Binds this type to the Java enum class by JNI name for every field and method lookup
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizingMode", typeof (SizingMode));

	}
}
