/*
 * Wraps a Java size description that holds several forms at once: width and height, width with an
 * aspect ratio, height with an aspect ratio, and the shorter side with an aspect ratio. It also
 * holds a SizingMode value, whose four constants match these four forms. Instances are created
 * only inside the assembly, from a NativeSizeWithUnitAndAspect, using the same construction steps
 * as the other geometry wrappers. .NET code then reads each form through a getter that calls the
 * Java accessor and wraps the result, and ToJson asks the Java object for its JSON text.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {

	/// <summary>
	/// <para>A two-dimensional measurement, consisting of width and height, with the option of width and height calculations limited to a specified aspect ratio. Has an option to specify a dominant dimension for scaling.</para>
	/// </summary>
	/// <java-name>com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect</java-name>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnitAndAspect : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle of this Java class.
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
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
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
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the handle.
		/// </summary>
		internal SizeWithUnitAndAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This internal constructor builds the Java object from a NativeSizeWithUnitAndAspect
		/// passed as its single argument. A null impl is passed on to Java as a null reference.
		/// </summary>
		[Register (".ctor", "(Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeSizeWithUnitAndAspect;)V", "")]
		internal unsafe SizeWithUnitAndAspect (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeSizeWithUnitAndAspect impl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists and is bound to this
			// wrapper, so it must not be created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (impl == null ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
				// StartCreateInstance, then SetHandle, then FinishCreateInstance must run in this
				// order so that the new Java object is bound to this wrapper before construction
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeSizeWithUnitAndAspect;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeSizeWithUnitAndAspect;)V", this, __args);
			} finally {
				// Keeps the impl wrapper, and its handle, alive until the Java constructor has
				// used it.
				GC.KeepAlive (impl);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name; the getters and ToJson below look up
		/// their methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect", typeof (SizeWithUnitAndAspect));

		/// <summary>
		/// These getters use InvokeNonvirtualObjectMethod, which calls the accessor declared on
		/// this Java class directly instead of dispatching through the object's runtime class. The
		/// result is wrapped as a SizeWithAspect.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect HeightAndAspectRatio {
			[Register ("getHeightAndAspectRatio", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;", "")]
			get {
				const string __id = "getHeightAndAspectRatio.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the shorter-side-plus-aspect form as a separate SizeWithAspect, the type that
		/// SizeWithAspectSerializer.ToJson accepts.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect ShorterDimensionAndAspectRatio {
			[Register ("getShorterDimensionAndAspectRatio", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;", "")]
			get {
				const string __id = "getShorterDimensionAndAspectRatio.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the Java enum constant from getSizingMode. Compare it with the static constants on
		/// SizingMode to tell which of the four forms it names.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode SizingMode {
			[Register ("getSizingMode", "()Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
			get {
				const string __id = "getSizingMode.()Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same pattern as HeightAndAspectRatio, through getWidthAndAspectRatio.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect WidthAndAspectRatio {
			[Register ("getWidthAndAspectRatio", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;", "")]
			get {
				const string __id = "getWidthAndAspectRatio.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the plain width-and-height form as a SizeWithUnit, the type that
		/// SizeWithUnitSerializer.ToJson accepts.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit WidthAndHeight {
			[Register ("getWidthAndHeight", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;", "")]
			get {
				const string __id = "getWidthAndHeight.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Unlike the serializers' static ToJson, this is an instance call, so Java builds the JSON
		/// from this object. The returned local reference is converted to a .NET string and then
		/// released.
		/// </summary>
		[Register ("toJson", "()Ljava/lang/String;", "")]
		public unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
