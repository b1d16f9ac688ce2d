/*
 * Wraps a Java settings object for the native camera delegate. One public constructor creates the
 * Java instance from seventeen values, and a getter-only property reads each value back through a
 * JNI call. No managed field holds the values, so every property read crosses into Java and
 * returns what the Java object currently reports. Object-typed values travel as Java references,
 * with null mapped to a zero handle and back, while floats, ints, longs and booleans travel by
 * value. NativeCameraDelegateInvoker passes this type into BootUpWithSettings, StartWithSettings
 * and UpdateSettings.
 */
using System;
using Android.Runtime;
using Java.Interop;



namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']"
	[Register ("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings", DoNotGenerateAcw=true)]
	public sealed class NativeCameraDelegateSettings : global::Java.Lang.Object {

		
		/// <summary>
		/// Shared by every instance, this caches the Java class and the method IDs resolved from
		/// the getter ids and the constructor signature. The type string must name the Java class
		/// exactly, or creation and every getter fail to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraDelegateSettings", typeof (NativeCameraDelegateSettings));
		
		/// <summary>
		/// Gives the shared _members table to the Java.Lang.Object base, which routes this
		/// wrapper's instance calls through it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Returns the JNI class handle that _members holds for the Java class. The handle is
		/// shared and belongs to _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Returns the managed type recorded in _members, which is NativeCameraDelegateSettings
		/// itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives other binding code in this assembly the same JNI class reference as
		/// ThresholdClass. It is owned by _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a reference obtained elsewhere, such as a value returned from Java, and runs no
		/// Java constructor. Because it is internal, outside code can make instances only through
		/// the seventeen-argument constructor.
		/// </summary>
		internal NativeCameraDelegateSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/constructor[@name='NativeCameraDelegateSettings' and count(parameter)=17 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.Size2'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='com.evsanix.datacapture.core.internal.module.source.NativeEdgeEnhancement'] and parameter[7][@type='boolean'] and parameter[8][@type='com.evsanix.datacapture.core.source.TorchState'] and parameter[9][@type='com.evsanix.datacapture.core.internal.module.source.NativeTonemapCurve'] and parameter[10][@type='com.evsanix.datacapture.core.internal.module.source.NativeNoiseReduction'] and parameter[11][@type='boolean'] and parameter[12][@type='com.evsanix.datacapture.core.internal.module.source.NativeMacroAfMode'] and parameter[13][@type='boolean'] and parameter[14][@type='long'] and parameter[15][@type='long'] and parameter[16][@type='boolean'] and parameter[17][@type='int']]"
		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/Size2;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;ZLcom/evsanix/datacapture/core/source/TorchState;Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;ZLcom/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode;ZJJZI)V", "")]
		public unsafe NativeCameraDelegateSettings (global::Evsanix.DataCapture.Core.Common.Geometry.Size2 frameResolution, float minFrameRate, float maxFrameRate, float zoomFactor, float exposureTargetBias, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement edgeEnhancementMode, bool colorCorrection, global::Evsanix.DataCapture.Core.Source.TorchState torchState, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve toneMappingCurve, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction noiseReductionMode, bool zoomAffectsMeteringArea, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeMacroAfMode macroAutofocusMode, bool sceneChangeDetection, long exposureDuration, long frameDuration, bool disablePostProcessing, int sensorSensitivity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts the wrapper with no handle. If one is already present when the
			// body runs, the wrapper is bound to a Java object and the body returns without
			// creating a second instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// There are seventeen slots, one per parameter in declaration order, and slot i
				// must match the i-th entry of the JNI signature. For example, slot 0 is the Size2
				// reference (L...Size2;) and slots 1 to 4 are the four floats (FFFF). Swapping two
				// arguments of the same type would still compile and run, but Java would get the
				// values in the wrong fields.
				JniArgumentValue* __args = stackalloc JniArgumentValue [17];
				// A null frameResolution is sent as IntPtr.Zero, which the Java constructor
				// receives as null. The same null rule applies to the other five reference
				// parameters.
				__args [0] = new JniArgumentValue ((frameResolution == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameResolution).Handle);
				// minFrameRate and maxFrameRate are passed exactly as given. Nothing on this side
				// compares them or checks their range.
				__args [1] = new JniArgumentValue (minFrameRate);
				__args [2] = new JniArgumentValue (maxFrameRate);
				__args [3] = new JniArgumentValue (zoomFactor);
				__args [4] = new JniArgumentValue (exposureTargetBias);
				__args [5] = new JniArgumentValue ((edgeEnhancementMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) edgeEnhancementMode).Handle);
				// colorCorrection becomes the Z that follows the NativeEdgeEnhancement reference
				// in the signature.
				__args [6] = new JniArgumentValue (colorCorrection);
				// torchState is a TorchState object from the public source namespace, not an
				// internal type, and is passed by its handle.
				__args [7] = new JniArgumentValue ((torchState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) torchState).Handle);
				__args [8] = new JniArgumentValue ((toneMappingCurve == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toneMappingCurve).Handle);
				__args [9] = new JniArgumentValue ((noiseReductionMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) noiseReductionMode).Handle);
				// Slot 10 is the second boolean in the signature, sitting between the
				// NativeNoiseReduction and NativeMacroAfMode references.
				__args [10] = new JniArgumentValue (zoomAffectsMeteringArea);
				__args [11] = new JniArgumentValue ((macroAutofocusMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) macroAutofocusMode).Handle);
				__args [12] = new JniArgumentValue (sceneChangeDetection);
				// exposureDuration and frameDuration fill slots 13 and 14 as JNI longs (the J J in
				// the signature). No conversion or scaling is applied here.
				__args [13] = new JniArgumentValue (exposureDuration);
				__args [14] = new JniArgumentValue (frameDuration);
				__args [15] = new JniArgumentValue (disablePostProcessing);
				// sensorSensitivity is the last slot, a JNI int (I), just before the closing ")V"
				// of the void constructor signature.
				__args [16] = new JniArgumentValue (sensorSensitivity);
				// This starts creating the Java object for the constructor with this signature.
				// The class is sealed, so this.GetType() is always NativeCameraDelegateSettings,
				// and its registered Java class is the one instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Size2;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;ZLcom/evsanix/datacapture/core/source/TorchState;Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;ZLcom/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode;ZJJZI)V", this.GetType (), __args);
				// SetHandle binds the new local reference to this wrapper, which takes ownership
				// and releases the local one. This must happen before FinishCreateInstance, which
				// is called on this and needs the handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This completes construction with the same signature and arguments. Its id string
				// must stay identical to the one given to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Size2;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;ZLcom/evsanix/datacapture/core/source/TorchState;Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;ZLcom/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode;ZJJZI)V", this, __args);
			} finally {
				// Only the six reference parameters need KeepAlive, because the primitives were
				// copied into __args by value. Keeping the wrappers reachable until construction
				// ends stops the GC from releasing their handles while Java is still reading them.
				global::System.GC.KeepAlive (frameResolution);
				global::System.GC.KeepAlive (edgeEnhancementMode);
				global::System.GC.KeepAlive (torchState);
				global::System.GC.KeepAlive (toneMappingCurve);
				global::System.GC.KeepAlive (noiseReductionMode);
				global::System.GC.KeepAlive (macroAutofocusMode);
			}
		}

		public unsafe bool ColorCorrection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getColorCorrection' and count(parameter)=0]"
			[Register ("getColorCorrection", "()Z", "")]
			get {
				const string __id = "getColorCorrection.()Z";
			
				
				// The value is fetched from the Java object on every access and arrives as a C#
				// bool through the ()Z signature.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public unsafe bool DisablePostProcessing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getDisablePostProcessing' and count(parameter)=0]"
			[Register ("getDisablePostProcessing", "()Z", "")]
			get {
				const string __id = "getDisablePostProcessing.()Z";
			
				
				// Like ColorCorrection, this reflects the Java getter's reply at the moment of the
				// read.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement EdgeEnhancementMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getEdgeEnhancementMode' and count(parameter)=0]"
			[Register ("getEdgeEnhancementMode", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;", "")]
			get {
				const string __id = "getEdgeEnhancementMode.()Lcom/evsanix/datacapture/core/internal/module/source/NativeEdgeEnhancement;";
			
				
				// The getter returns a Java reference, so it goes through the object-returning
				// invoke and then GetObject.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// A zero handle from Java gives null. Otherwise GetObject returns a
				// NativeEdgeEnhancement wrapper that owns the transferred reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeEdgeEnhancement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe long ExposureDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getExposureDuration' and count(parameter)=0]"
			[Register ("getExposureDuration", "()J", "")]
			get {
				const string __id = "getExposureDuration.()J";
			
				
				// The ()J signature maps to InvokeAbstractInt64Method, which returns the Java long
				// as a C# long with no scaling.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}
		
		public unsafe float ExposureTargetBias {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getExposureTargetBias' and count(parameter)=0]"
			[Register ("getExposureTargetBias", "()F", "")]
			get {
				const string __id = "getExposureTargetBias.()F";
			
				
				// The ()F signature maps to InvokeAbstractSingleMethod, so the Java float arrives
				// as a C# float.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}
		
		public unsafe long FrameDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getFrameDuration' and count(parameter)=0]"
			[Register ("getFrameDuration", "()J", "")]
			get {
				const string __id = "getFrameDuration.()J";
			
				
				// This is read back the same way as ExposureDuration: a Java long through ()J. It
				// matches the constructor's slot 14.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}
		
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Size2 FrameResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getFrameResolution' and count(parameter)=0]"
			[Register ("getFrameResolution", "()Lcom/evsanix/datacapture/core/common/geometry/Size2;", "")]
			get {
				const string __id = "getFrameResolution.()Lcom/evsanix/datacapture/core/common/geometry/Size2;";
			
				
				// No managed field keeps the Size2 passed to the constructor, so the result is
				// whatever Java's getFrameResolution returns.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Whether this is the same C# instance that was passed in depends on GetObject and
				// on the reference Java hands back. Compare values, not identity.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Size2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeMacroAfMode MacroAutofocusMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getMacroAutofocusMode' and count(parameter)=0]"
			[Register ("getMacroAutofocusMode", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode;", "")]
			get {
				const string __id = "getMacroAutofocusMode.()Lcom/evsanix/datacapture/core/internal/module/source/NativeMacroAfMode;";
			
				
				// This is returned as a NativeMacroAfMode wrapper, or null if Java returns null.
				// It pairs with constructor slot 11.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeMacroAfMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe float MaxFrameRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getMaxFrameRate' and count(parameter)=0]"
			[Register ("getMaxFrameRate", "()F", "")]
			get {
				const string __id = "getMaxFrameRate.()F";
			
				
				// This reads the float given as maxFrameRate, or whatever the Java object reports
				// now, through ()F.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}
		
		public unsafe float MinFrameRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getMinFrameRate' and count(parameter)=0]"
			[Register ("getMinFrameRate", "()F", "")]
			get {
				const string __id = "getMinFrameRate.()F";
			
				
				// This is the counterpart of MaxFrameRate. Each property is a separate JNI call,
				// so the two are not read atomically together.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}
		
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction NoiseReductionMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getNoiseReductionMode' and count(parameter)=0]"
			[Register ("getNoiseReductionMode", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;", "")]
			get {
				const string __id = "getNoiseReductionMode.()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;";
			
				
				// This returns the NativeNoiseReduction reference from Java, wrapped with
				// TransferLocalRef ownership, or null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe bool SceneChangeDetection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getSceneChangeDetection' and count(parameter)=0]"
			[Register ("getSceneChangeDetection", "()Z", "")]
			get {
				const string __id = "getSceneChangeDetection.()Z";
			
				
				// A JNI boolean read back on each access. It pairs with constructor slot 12.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public unsafe int SensorSensitivity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getSensorSensitivity' and count(parameter)=0]"
			[Register ("getSensorSensitivity", "()I", "")]
			get {
				const string __id = "getSensorSensitivity.()I";
			
				
				// This reads the Java int through ()I. It pairs with sensorSensitivity, the
				// constructor's last argument slot.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}
		
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve ToneMappingCurve {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getToneMappingCurve' and count(parameter)=0]"
			[Register ("getToneMappingCurve", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;", "")]
			get {
				const string __id = "getToneMappingCurve.()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;";
			
				
				// The Java getter is named getToneMappingCurve, while its result type is
				// NativeTonemapCurve. Both spellings must stay exactly as written for the id
				// lookup to match.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe global::Evsanix.DataCapture.Core.Source.TorchState TorchState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getTorchState' and count(parameter)=0]"
			[Register ("getTorchState", "()Lcom/evsanix/datacapture/core/source/TorchState;", "")]
			get {
				const string __id = "getTorchState.()Lcom/evsanix/datacapture/core/source/TorchState;";
			
				
				// The TorchState wrapper comes from the public source namespace. A Java null gives
				// null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.TorchState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		public unsafe bool ZoomAffectsMeteringArea {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getZoomAffectsMeteringArea' and count(parameter)=0]"
			[Register ("getZoomAffectsMeteringArea", "()Z", "")]
			get {
				const string __id = "getZoomAffectsMeteringArea.()Z";
			
				
				// This reads back the boolean passed in slot 10 through ()Z.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}
		
		public unsafe float ZoomFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeCameraDelegateSettings']/method[@name='getZoomFactor' and count(parameter)=0]"
			[Register ("getZoomFactor", "()F", "")]
			get {
				const string __id = "getZoomFactor.()F";
			
				
				// ZoomFactor is a Java float read through ()F. It pairs with constructor slot 3.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}
		
	}
}
