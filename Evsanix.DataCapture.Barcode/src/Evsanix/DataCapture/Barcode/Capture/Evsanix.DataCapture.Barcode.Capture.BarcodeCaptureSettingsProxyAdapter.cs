/*
 * Binds a Java adapter over native barcode capture settings and a proxy cache. It reads and
 * changes which symbologies and composite types are enabled, and returns settings for a single
 * symbology. The public constructor creates the Java object through JNI and adopts its handle;
 * every other member forwards to the Java adapter on each call. Arguments cross as raw JNI handles
 * that are kept alive for the call. A managed symbology collection is first turned into a
 * temporary Java set, which the method deletes once Java returns.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture
{

	// package com.evsanix.datacapture.barcode.capture
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettingsProxyAdapter", DoNotGenerateAcw=true)]
	internal sealed class BarcodeCaptureSettingsProxyAdapter : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared cache of the Java class and the method IDs for the name-and-signature keys below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettingsProxyAdapter", typeof (BarcodeCaptureSettingsProxyAdapter));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running the Java constructor.
		/// </summary>
		internal BarcodeCaptureSettingsProxyAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/constructor[@name='BarcodeCaptureSettingsProxyAdapter' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSettings'] and parameter[2][@type='com.evsanix.datacapture.tools.internal.sdk.ProxyCache']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", "")]
		public unsafe BarcodeCaptureSettingsProxyAdapter (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings? _NativeBarcodeCaptureSettings, global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache? proxyCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the native settings object and one for the proxy cache, in
				// descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (_NativeBarcodeCaptureSettings == null ? IntPtr.Zero : _NativeBarcodeCaptureSettings.Handle);
				// The proxy cache must derive from Java.Lang.Object, or this cast throws before
				// any Java object is created.
				__args [1] = new JniArgumentValue (proxyCache == null ? IntPtr.Zero : ((global::Java.Lang.Object)proxyCache).Handle);
				// Starts creating the Java instance with the constructor this descriptor names.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", GetType (), __args);
				// The handle must be set before FinishCreateInstance runs on this, so the order of
				// these two lines matters.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Uses the same descriptor as StartCreateInstance; both strings must change
				// together.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", this, __args);
			} finally {
				// The arguments stay reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (_NativeBarcodeCaptureSettings);
				global::System.GC.KeepAlive (proxyCache);
			}
		}

		public unsafe global::Java.Util.EnumSet EnabledCompositeTypes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='getEnabledCompositeTypes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnabledCompositeTypes", "()Ljava/util/EnumSet;", "")]
			get {
				// Each read wraps the EnumSet returned by this call and takes over its local
				// reference; a null Java set gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEnabledCompositeTypes.()Ljava/util/EnumSet;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='setEnabledCompositeTypes' and count(parameter)=1 and parameter[1][@type='java.util.EnumSet']]"
			[global::Android.Runtime.Register ("setEnabledCompositeTypes", "(Ljava/util/EnumSet;)V", "")]
			set {
				// The setter forwards value as a Java EnumSet and keeps it alive until the call
				// ends, even when the call throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a Java null; what Java does with it is settled on the
					// Java side.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setEnabledCompositeTypes.(Ljava/util/EnumSet;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Symbology> EnabledSymbologies {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='getEnabledSymbologies' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnabledSymbologies", "()Ljava/util/Set;", "")]
			get {
				// There is no setter; symbologies change through EnableSymbologies and
				// EnableSymbology. Each read wraps the returned java.util.Set in a JavaSet without
				// copying it.
				return global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Data.Symbology>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEnabledSymbologies.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='enableSymbologies' and count(parameter)=1 and parameter[1][@type='java.util.EnumSet']]"
		[global::Android.Runtime.Register ("enableSymbologies", "(Ljava/util/EnumSet;)V", "")]
		public unsafe void EnableSymbologies (global::Java.Util.EnumSet? compositeTypes)
		{
			// C# picks this overload when the argument's static type is EnumSet. Its descriptor
			// (Ljava/util/EnumSet;)V then selects the matching Java overload, and compositeTypes
			// is passed through unchanged.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null compositeTypes becomes IntPtr.Zero, a Java null.
				__args [0] = new JniArgumentValue (compositeTypes == null ? IntPtr.Zero : ((global::Java.Lang.Object)compositeTypes).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbologies.(Ljava/util/EnumSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (compositeTypes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='enableSymbologies' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;com.evsanix.datacapture.barcode.data.Symbology&gt;']]"
		[global::Android.Runtime.Register ("enableSymbologies", "(Ljava/util/Set;)V", "")]
		public unsafe void EnableSymbologies (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Symbology>? symbologies)
		{
			// Turns the managed collection into a new local reference to a Java set. Items of a
			// collection that is not already a Java set are copied into a new set, so duplicates
			// collapse. For example, a list holding one symbology twice and another once reaches
			// Java with two entries.
			IntPtr native_symbologies = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Data.Symbology>.ToLocalJniHandle (symbologies);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_symbologies);
				// Java takes a java.util.Set here, not an EnumSet, which keeps this overload
				// distinct from the one above.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbologies.(Ljava/util/Set;)V", this, __args);
			} finally {
				// This method created the local reference, so it deletes it after Java returns,
				// even when the call throws; the managed collection is kept alive alongside it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_symbologies);
				global::System.GC.KeepAlive (symbologies);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='enableSymbology' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Symbology'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("enableSymbology", "(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", "")]
		public unsafe void EnableSymbology (global::Evsanix.DataCapture.Barcode.Data.Symbology? symbology, bool enabled)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The symbology must be a Java.Lang.Object peer; null becomes a Java null.
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : ((global::Java.Lang.Object)symbology).Handle);
				// The bool travels as a JNI boolean, the Z in the descriptor; for example,
				// EnableSymbology(s, false) sends false for s.
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbology.(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (symbology);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettingsProxyAdapter']/method[@name='getSymbologySettings' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Symbology']]"
		[global::Android.Runtime.Register ("getSymbologySettings", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings GetSymbologySettings (global::Evsanix.DataCapture.Barcode.Data.Symbology? symbology)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : ((global::Java.Lang.Object)symbology).Handle);
				// Looks up the settings object that Java returns for this symbology; __rm holds a
				// local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getSymbologySettings.(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", this, __args);
				// Wraps that reference as SymbologySettings and takes it over; a null from Java
				// gives null despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the symbology peer alive until Java has returned the settings.
				global::System.GC.KeepAlive (symbology);
			}
		}
	}
}
