/*
 * Wraps a Java camera-settings object over JNI so managed code can build one from fifteen values
 * and read each value back. The constructor packs its arguments into a stack array whose order
 * must match the JNI descriptor. It then creates the Java object in two steps and takes ownership
 * of the returned local reference. Every property getter calls a Java method through the shared
 * static member table `_members`, and nothing is cached on the managed side, so each read is a
 * separate JNI call. Object arguments travel as JNI handles, and a null argument becomes a Java
 * null.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Source;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeCameraSettings", DoNotGenerateAcw=true)]
	public sealed partial class NativeCameraSettings : global::Java.Lang.Object {


		/// <summary>
		/// Hides the base member of the same name with the JNI class handle read from `_members`;
		/// no new reference is created here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every `InstanceMethods` call in this class goes through this table, so this override
		/// points the base class at the same Java class that the getters below use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the Java class this wrapper is bound to; it is taken
		/// from `_members`, so it cannot drift from the lookups below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with `ThresholdClass`; the managed type is the `typeof` argument recorded in
		/// `_members`.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, such as one returned from a Java
		/// call; `transfer` says whether this wrapper takes over the reference or leaves it with
		/// the caller.
		/// </summary>
		internal NativeCameraSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the slash-separated JNI class name to this managed type; the constructor, every
		/// getter and the class handle all resolve through this one static table, so the name must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraSettings", typeof (NativeCameraSettings));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/constructor[@name='NativeCameraSettings' and count(parameter)=15 and parameter[1][@type='com.evsanix.datacapture.core.source.VideoResolution'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.source.NativeFocusSettings'] and parameter[7][@type='int'] and parameter[8][@type='boolean'] and parameter[9][@type='float'] and parameter[10][@type='boolean'] and parameter[11][@type='com.evsanix.datacapture.core.internal.module.source.NativeTonemapCurve'] and parameter[12][@type='com.evsanix.datacapture.core.internal.module.source.NativeNoiseReduction'] and parameter[13][@type='com.evsanix.datacapture.core.internal.module.source.NativeRegionStrategy'] and parameter[14][@type='float'] and parameter[15][@type='com.evsanix.datacapture.core.internal.sdk.json.NativeJsonValue']]"
		[Register (".ctor", "(Lcom/evsanix/datacapture/core/source/VideoResolution;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;IZFZLcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;FLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public unsafe NativeCameraSettings (global::Evsanix.DataCapture.Core.Source.VideoResolution preferredResolution, float minFrameRate, float maxFrameRate, float zoomFactor, float zoomGestureZoomFactor, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings focus, int api, bool overwriteWithHighestResolution, float exposureTargetBias, bool colorCorrection, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve toneMappingCurve, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction noiseReductionMode, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy regionControlStrategy, float torchLevel, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue properties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already set on this instance, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Holds fifteen slots, one per descriptor entry in order: slot 0 is the resolution
				// object, slots 1–4 are the four floats (FFFF), slot 6 is the int (I), slots 7 and
				// 9 are booleans (Z), slots 8 and 13 are floats, and the rest are object handles.
				// Swapping two arguments of the same C# type would send a value to the wrong Java
				// parameter without a compile error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [15];
				// An object argument goes over as its JNI handle; a null argument becomes
				// IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((preferredResolution == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferredResolution).Handle);
				__args [1] = new JniArgumentValue (minFrameRate);
				__args [2] = new JniArgumentValue (maxFrameRate);
				__args [3] = new JniArgumentValue (zoomFactor);
				__args [4] = new JniArgumentValue (zoomGestureZoomFactor);
				__args [5] = new JniArgumentValue ((focus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) focus).Handle);
				__args [6] = new JniArgumentValue (api);
				__args [7] = new JniArgumentValue (overwriteWithHighestResolution);
				__args [8] = new JniArgumentValue (exposureTargetBias);
				__args [9] = new JniArgumentValue (colorCorrection);
				__args [10] = new JniArgumentValue ((toneMappingCurve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toneMappingCurve).Handle);
				__args [11] = new JniArgumentValue ((noiseReductionMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) noiseReductionMode).Handle);
				__args [12] = new JniArgumentValue ((regionControlStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) regionControlStrategy).Handle);
				__args [13] = new JniArgumentValue (torchLevel);
				__args [14] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				// Allocates the Java object for this instance's runtime type. The descriptor
				// string must stay identical here, in `FinishCreateInstance` and in the Register
				// attribute, or the constructor lookup will not match.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/source/VideoResolution;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;IZFZLcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;FLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", this.GetType (), __args);
				// Binds the new local reference before the Java constructor runs, so `Handle` is
				// valid during `FinishCreateInstance`; `TransferLocalRef` makes this wrapper the
				// owner of that reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the now-bound object with the same fifteen
				// arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/source/VideoResolution;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;IZFZLcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;FLcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", this, __args);
			} finally {
				// Keeps each object argument reachable until the JNI calls above have returned, so
				// its handle in `__args` stays valid; the primitive arguments were copied by value
				// and need no such guard.
				global::System.GC.KeepAlive (preferredResolution);
				global::System.GC.KeepAlive (focus);
				global::System.GC.KeepAlive (toneMappingCurve);
				global::System.GC.KeepAlive (noiseReductionMode);
				global::System.GC.KeepAlive (regionControlStrategy);
				global::System.GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Each getter invokes its Java method by a "name.signature" key on this instance; the
		/// Abstract form dispatches virtually, so a Java subclass override would be the one called.
		/// </summary>
		public unsafe int Api {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getApi' and count(parameter)=0]"
			[Register ("getApi", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getApi.()I", this, null);
			}
		}

		public unsafe bool ColorCorrection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getColorCorrection' and count(parameter)=0]"
			[Register ("getColorCorrection", "()Z", "")]
			get {
				// The Java boolean (Z) comes back as a C# bool.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getColorCorrection.()Z", this, null);
			}
		}

		public unsafe float ExposureTargetBias {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getExposureTargetBias' and count(parameter)=0]"
			[Register ("getExposureTargetBias", "()F", "")]
			get {
				// ()F returns a Java float as a C# float; this side does no range check on it.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getExposureTargetBias.()F", this, null);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings Focus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getFocus' and count(parameter)=0]"
			[Register ("getFocus", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;", "")]
			get {
				// Wraps the returned local reference with `GetObject`, and `TransferLocalRef`
				// hands that reference to the result. Each read makes a fresh JNI call, so keep
				// the result rather than reading the property repeatedly in a loop.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFocus.()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe float MaxFrameRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getMaxFrameRate' and count(parameter)=0]"
			[Register ("getMaxFrameRate", "()F", "")]
			get {
				// `MaxFrameRate` and `MinFrameRate` are read independently; nothing here checks
				// that the minimum does not exceed the maximum.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getMaxFrameRate.()F", this, null);
			}
		}

		public unsafe float MinFrameRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getMinFrameRate' and count(parameter)=0]"
			[Register ("getMinFrameRate", "()F", "")]
			get {
				// Same float path as `MaxFrameRate`, under its own "name.signature" key.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getMinFrameRate.()F", this, null);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction NoiseReductionMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getNoiseReductionMode' and count(parameter)=0]"
			[Register ("getNoiseReductionMode", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;", "")]
			get {
				// Follows the same wrap-and-transfer path as `Focus`, typed as the noise-reduction
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNoiseReductionMode.()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool OverwriteWithHighestResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getOverwriteWithHighestResolution' and count(parameter)=0]"
			[Register ("getOverwriteWithHighestResolution", "()Z", "")]
			get {
				// Another Z-typed getter; the flag is only read here and has no effect on the
				// managed side.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getOverwriteWithHighestResolution.()Z", this, null);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Source.VideoResolution PreferredResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getPreferredResolution' and count(parameter)=0]"
			[Register ("getPreferredResolution", "()Lcom/evsanix/datacapture/core/source/VideoResolution;", "")]
			get {
				// The resolution type is in the public Source namespace, not the internal module
				// one, and the descriptor in the key says the same; both must change together if
				// it moves.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.VideoResolution> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPreferredResolution.()Lcom/evsanix/datacapture/core/source/VideoResolution;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;", "")]
			get {
				// Returns the JSON value wrapper passed as `properties`, re-wrapped from a new
				// local reference on each read.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getProperties.()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy RegionControlStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getRegionControlStrategy' and count(parameter)=0]"
			[Register ("getRegionControlStrategy", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", "")]
			get {
				// Same wrap-and-transfer path as the other object getters, typed as the
				// region-strategy wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRegionControlStrategy.()Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve ToneMappingCurve {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getToneMappingCurve' and count(parameter)=0]"
			[Register ("getToneMappingCurve", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;", "")]
			get {
				// The key spells the Java getter getToneMappingCurve while the returned class is
				// NativeTonemapCurve; both strings must match the Java side as written.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getToneMappingCurve.()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe float TorchLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getTorchLevel' and count(parameter)=0]"
			[Register ("getTorchLevel", "()F", "")]
			get {
				// Float getter; whatever was passed as `torchLevel` is returned as the Java side
				// stores it, with no clamping here.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getTorchLevel.()F", this, null);
			}
		}

		public unsafe float ZoomFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getZoomFactor' and count(parameter)=0]"
			[Register ("getZoomFactor", "()F", "")]
			get {
				// Float getter for the value passed as `zoomFactor`, read over JNI on each access.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getZoomFactor.()F", this, null);
			}
		}

		public unsafe float ZoomGestureZoomFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraSettings']/method[@name='getZoomGestureZoomFactor' and count(parameter)=0]"
			[Register ("getZoomGestureZoomFactor", "()F", "")]
			get {
				// Kept separate from `ZoomFactor`; each float has its own Java getter and key.
				return _members.InstanceMethods.InvokeAbstractSingleMethod ("getZoomGestureZoomFactor.()F", this, null);
			}
		}
	}
}
