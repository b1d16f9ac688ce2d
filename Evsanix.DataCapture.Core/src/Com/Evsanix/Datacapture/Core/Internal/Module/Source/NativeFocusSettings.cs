/*
 * Wraps a Java focus-settings object over JNI. Managed code builds one from a lens position, a
 * focus strategy, a smoothing flag, a JSON value, a manual focus point and a gesture strategy,
 * then reads each value back. The result is the kind of object the camera-settings constructor
 * takes as its focus argument. It follows the same path as that class: arguments packed in
 * descriptor order, a two-step Java construction that hands the local reference to this wrapper,
 * and one JNI call per property read.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;



namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFocusSettings", DoNotGenerateAcw=true)]
	public sealed partial class NativeFocusSettings : global::Java.Lang.Object {


		/// <summary>
		/// Hides the base member with the JNI class handle held by `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at the same member table that the constructor and getters use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this wrapper is bound to, taken from
		/// `_members`.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in `_members`, kept consistent with `ThresholdClass`.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java focus-settings object, such as the one the
		/// camera-settings `Focus` getter returns.
		/// </summary>
		internal NativeFocusSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the JNI class name to this type; the name must match the Java class exactly for
		/// every lookup here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFocusSettings", typeof (NativeFocusSettings));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/constructor[@name='NativeFocusSettings' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='com.evsanix.datacapture.core.internal.module.source.NativeFocusStrategy'] and parameter[3][@type='boolean'] and parameter[4][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue'] and parameter[5][@type='com.evsanix.datacapture.core.common.geometry.Point'] and parameter[6][@type='com.evsanix.datacapture.core.source.FocusGestureStrategy']]"
		[Register (".ctor", "(FLcom/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy;ZLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)V", "")]
		public unsafe NativeFocusSettings (float manualLensPosition, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusStrategy selectedFocusStrategy, bool shouldPreferSmoothAutoFocus, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue properties, global::Evsanix.DataCapture.Core.Common.Geometry.Point manualFocusPoint, global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy focusGestureStrategy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Holds six slots in descriptor order: slot 0 is the float (F), slot 2 the boolean
				// (Z), and slots 1, 3, 4 and 5 object handles. For example, a null
				// `manualFocusPoint` travels as IntPtr.Zero in slot 4 and reaches Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (manualLensPosition);
				__args [1] = new JniArgumentValue ((selectedFocusStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) selectedFocusStrategy).Handle);
				__args [2] = new JniArgumentValue (shouldPreferSmoothAutoFocus);
				__args [3] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [4] = new JniArgumentValue ((manualFocusPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) manualFocusPoint).Handle);
				__args [5] = new JniArgumentValue ((focusGestureStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) focusGestureStrategy).Handle);
				// Allocates the Java object for this instance's runtime type; the descriptor must
				// match the Register attribute and the `FinishCreateInstance` call character for
				// character.
				var __r = _members.InstanceMethods.StartCreateInstance ("(FLcom/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy;ZLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)V", this.GetType (), __args);
				// The handle is set before the Java constructor runs so that
				// `FinishCreateInstance` can target this instance; the wrapper now owns the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same six arguments on the bound object.
				_members.InstanceMethods.FinishCreateInstance ("(FLcom/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy;ZLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)V", this, __args);
			} finally {
				// Only the four object arguments need keeping alive until the JNI calls return;
				// the float and bool were copied into `__args` by value.
				global::System.GC.KeepAlive (selectedFocusStrategy);
				global::System.GC.KeepAlive (properties);
				global::System.GC.KeepAlive (manualFocusPoint);
				global::System.GC.KeepAlive (focusGestureStrategy);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy FocusGestureStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getFocusGestureStrategy' and count(parameter)=0]"
			[Register ("getFocusGestureStrategy", "()Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", "")]
			get {
				// Returns a type from the public Source namespace; the descriptor in the key names
				// that package, so a move of the type must update it too.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFocusGestureStrategy.()Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point ManualFocusPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getManualFocusPoint' and count(parameter)=0]"
			[Register ("getManualFocusPoint", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				// The point type comes from the common geometry namespace and is wrapped fresh
				// from a new local reference on each read.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getManualFocusPoint.()Lcom/evsanix/datacapture/core/common/geometry/Point;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe float ManualLensPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getManualLensPosition' and count(parameter)=0]"
			[Register ("getManualLensPosition", "()F", "")]
			get {
				// Returns the float passed as `manualLensPosition`; this side does no range check.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getManualLensPosition.()F", this, null);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;", "")]
			get {
				// Returns the JSON value wrapper, re-created from a new local reference on every
				// read.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getProperties.()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusStrategy SelectedFocusStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getSelectedFocusStrategy' and count(parameter)=0]"
			[Register ("getSelectedFocusStrategy", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy;", "")]
			get {
				// Same wrap-and-transfer path as the other object getters, typed as the
				// focus-strategy wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusStrategy> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelectedFocusStrategy.()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusStrategy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool ShouldPreferSmoothAutoFocus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']/method[@name='getShouldPreferSmoothAutoFocus' and count(parameter)=0]"
			[Register ("getShouldPreferSmoothAutoFocus", "()Z", "")]
			get {
				// The Java boolean (Z) comes back as a C# bool, read by a virtual call on each
				// access.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getShouldPreferSmoothAutoFocus.()Z", this, null);
			}
		}
	}
}
