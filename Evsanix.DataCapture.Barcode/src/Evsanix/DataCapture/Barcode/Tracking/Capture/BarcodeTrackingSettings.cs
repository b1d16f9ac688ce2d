using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Additions.Internal;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
	/// <summary>
	/// <para>A wrapper class for the Barcode Tracking setting object. One can enable or disable symbologies, change the configuration of the symbologies and apply the settings to the capture mode which will use this configuration. You can also derive pre-defined settings from <see cref="M:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings.Create" />.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings", DoNotGenerateAcw=true)]
	public sealed class BarcodeTrackingSettings : global::Java.Lang.Object {

		/// <summary>
		/// The JNI class handle for the Java peer type; the nested Companion keeps its own separate
		/// handle.
		/// </summary>
		new internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds this managed type to its Java class by name; renaming either side breaks every JNI
		/// lookup below.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings", typeof (BarcodeTrackingSettings));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The base class compares against this handle to tell whether it is looking at this
			// exact Java class or a subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the ownership argument decides whether this
		/// peer takes over the reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="The base constructor is preserved for deserialization")]
		internal BarcodeTrackingSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (
				javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/constructor[@name='BarcodeTrackingSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeTrackingSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A subclass or the runtime may already have attached a Java object; creating a second
			// one here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes over the local reference from the constructor call, so it must not be deleted
			// separately afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/constructor[@name='BarcodeTrackingSettings' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.internal.module.capture.NativeBarcodeTrackingSettings']]"
		[Register (".ctor", "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSettings;)V", "")]
		internal unsafe BarcodeTrackingSettings (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Capture.NativeBarcodeTrackingSettings impl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/evsanix/datacapture/barcode/tracking/internal/module/capture/NativeBarcodeTrackingSettings;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null implementation is passed to Java as a null reference rather than rejected
				// here.
				__args [0] = new JniArgumentValue (impl == null ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed wrapper alive until the JNI call has finished, so its handle
				// stays valid during the call.
				GC.KeepAlive (impl);
			}
		}
		/// <summary>
		/// <para>Creates new instance of <c>BarcodeTrackingSettings</c>.</para>
		/// </summary>
		public static global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings Create ()
		{
			// Goes through the parameterless Java constructor, giving the Java side's default
			// settings.
			return new global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings ();
		}
		/// <summary>
		/// <para>Deserializes an instance of [BarcodeTrackingSettings](WelsaNex~BarcodeTrackingSettings.html) from a '[BarcodeTrackingSettings JSON](generated/barcodetracking-advanced.html#barcodeTrackingSettingsSerialization)' string, and returns the corresponding [BarcodeTrackingSettings](WelsaNex~BarcodeTrackingSettings.html) instance.</para> <example> <code language="csharp"> const string json = @"{ ""type"": ""settings"", ""batterySaving"": ""auto"", ""enabledSymbologies"": [""qr""], ""codeDuplicateFilter"": 500, ""blurredRecognition"": false }"; BarcodeTrackingSettings settings = BarcodeTrackingSettings.FromJson(json); </code> </example>
		/// </summary>
		/// <param name="jsonData">The barcode tracking settings data as <see cref="T:string" /> in JSON format.</param>
		/// <returns>The deserialized barcode tracking settings object.</returns>
		/// <exception cref="T:ArgumentException">Thrown if the provided JSON data is not in the correct format.</exception>
		public static global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings FromJson (string jsonData)
		{
			// Java-side parse errors come back as Java exceptions; here they are rethrown as
			// ArgumentException with the original as the inner exception.
			try {
				return FromJsonInternal (jsonData);
			} catch (global::Java.Lang.Exception e) {
				throw new global::System.ArgumentException (e.Message, e);
			}
		}
		/// <summary>
		/// <para>Updates current Barcode Tracking Settings object from JSON data.</para>
		/// </summary>
		/// <param name="jsonData">The barcode tracking configuration data in JSON format.</param>
		/// <exception cref="T:ArgumentException">Thrown if the provided JSON data is not in the correct format.</exception>
		public void UpdateFromJson (string jsonData)
		{
			// On a parse error the caller gets ArgumentException; whether some fields were already
			// applied before the failure depends on the Java side.
			try {
				UpdateFromJsonInternal (jsonData);
			} catch (global::Java.Lang.Exception e) {
				throw new global::System.ArgumentException (e.Message, e);
			}
		}
		/// <summary>
		/// <para>Sets <c>Property</c> to the given value.</para>
		/// </summary>
		/// <param name="name">The name of the property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		public void SetProperty (string name, object value)
		{
			// Both checks run before any conversion, so a null name or value never reaches the
			// Java layer.
			ArgumentValidation.RequireNotNull (name, nameof(name));
			ArgumentValidation.RequireNotNull (value, nameof(value));
			var valueNative = AndroidTypeConversion.ConvertToNative (value);
			SetPropertyInternal (name, valueNative);
		}
		/// <summary>
		/// <para>Returns value of the property <c>Property</c>.</para>
		/// </summary>
		/// <param name="name">The property to get the value from.</param>
		public object GetProperty (string name)
		{
			ArgumentValidation.RequireNotNull (name, nameof(name));
			// Unlike GetProperty<T>, the name is checked for null first, and a missing key gives
			// null instead of an exception.
			var nativeValue = GetPropertyInternal (name);
			// A property that is not found is read as NotFound; it is returned as null.
			if (nativeValue is Java.Lang.Integer && ((Java.Lang.Integer)nativeValue).IntValue () == NotFound)
				return null;
			// Returned as the raw Java object with no conversion; use GetProperty<T> for a typed
			// value.
			return nativeValue;
		}
		/// <summary>
		/// <para>Returns value of the property <c>Property</c>.</para>
		/// </summary>
		/// <param name="name">The property to get the value from.</param>
		/// <typeparam name="T">The type of the property being returned.</typeparam>
		/// <exception cref="T:ArgumentException">If the key "<c>name</c>" is not found in settings.</exception>
		public T GetProperty<T> (string name)
		{
			// Throws an exception if the given key is not found.
			Java.Lang.Object nativeValue = GetPropertyInternal (name);
			// A null result and the NotFound marker (-1) are both treated as a missing key. A
			// property whose real value is the integer -1 looks missing too.
			if (nativeValue == null || (nativeValue is Java.Lang.Integer && ((Java.Lang.Integer)nativeValue).IntValue () == NotFound))
				throw new ArgumentException ("Property " + name + " not found.", nameof(name));
			// Conversion failures from ConvertFromNative propagate; only a missing key is turned
			// into ArgumentException here.
			return AndroidTypeConversion.ConvertFromNative<T> (nativeValue);
		}

		/// <summary>
		/// <para>Returns value of the property <c>Property</c>.</para>
		/// </summary>
		/// <param name="name">The property to get the value from.</param>
		/// <param name="result">The value of the property.</param>
		/// <typeparam name="T">The type of the property being returned.</typeparam>
		public bool TryGetProperty<T> (string name, out T result)
		{
			// The out value is set before the lookup, so callers get default(T) on every false
			// return.
			result = default(T);
			Java.Lang.Object nativeValue = GetPropertyInternal (name);
			// Same test for a missing key as GetProperty<T>; a stored integer -1 also gives false.
			if (nativeValue == null || (nativeValue is Java.Lang.Integer && ((Java.Lang.Integer)nativeValue).IntValue () == NotFound))
				return false;
			// Returns false when the value exists but cannot be converted to T.
			return AndroidTypeConversion.TryConvertFromNative<T> (nativeValue, out result);
		}
		/// <summary>
		/// Marker for a missing property. Every getter compares boxed Java integers against it.
		/// </summary>
		static readonly int NotFound = -1;
		/// <summary>
		/// <para>Returns the set of enabled symbologies.</para> <para>By enabling a composite symbology, all its base symbologies will also become enabled.</para>
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Symbology> EnabledSymbologies {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='getEnabledSymbologies' and count(parameter)=0]"
			[Register ("getEnabledSymbologies", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getEnabledSymbologies.()Ljava/util/Set;";
				// Each read makes a new Java call and returns a fresh wrapper set, so repeated
				// reads do not share one collection.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JavaSet<Evsanix.DataCapture.Barcode.Data.Symbology>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// <para>Multiple symbology settings update.</para>
		/// </summary>
		/// <param name="symbologies">A <see cref="T:Evsanix.DataCapture.Barcode.Data.Symbology" />.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='enableSymbologies' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;? extends com.evsanix.datacapture.barcode.data.Symbology>']]"
		[Register ("enableSymbologies", "(Ljava/util/Set;)V", "")]
		public unsafe void EnableSymbologies (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Symbology> symbologies)
		{
			const string __id = "enableSymbologies.(Ljava/util/Set;)V";
			// Copies the managed collection into a new Java set through a local reference that the
			// finally block must delete.
			IntPtr native_symbologies = JavaSet<Evsanix.DataCapture.Barcode.Data.Symbology>.ToLocalJniHandle (symbologies);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_symbologies);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without this delete, repeated calls from a long-lived thread would use up the
				// JNI local reference table.
				JNIEnv.DeleteLocalRef (native_symbologies);
				GC.KeepAlive (symbologies);
			}
		}
		/// <summary>
		/// <para>Single symbology settings enablement.</para>
		/// </summary>
		/// <param name="symbology">A <see cref="T:Evsanix.DataCapture.Barcode.Data.Symbology" />.</param>
		/// <param name="enabled">A <c>bool</c>.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='enableSymbology' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Symbology'] and parameter[2][@type='boolean']]"
		[Register ("enableSymbology", "(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", "")]
		public unsafe void EnableSymbology (global::Evsanix.DataCapture.Barcode.Data.Symbology symbology, bool enabled)
		{
			const string __id = "enableSymbology.(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null symbology is passed on as a Java null; any rejection happens on the Java
				// side.
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : ((global::Java.Lang.Object) symbology).Handle);
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (symbology);
			}
		}
		/// <summary>
		/// <para>Obtain the symbology settings instance of the underlying symbology.</para> <para>By accessing the settings, itself, you can enable symbology specific properties.For information about available options, please take a look at [generated/barcodetracking-advanced.html](barcodetracking-advanced.html).</para>
		/// </summary>
		/// <param name="symbology">A <see cref="T:Evsanix.DataCapture.Barcode.Data.Symbology" />.</param>
		/// <returns>A <see cref="T:Evsanix.DataCapture.Barcode.Capture.SymbologySettings" />.</returns>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='getSymbologySettings' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Symbology']]"
		[Register ("getSymbologySettings", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings GetSymbologySettings (global::Evsanix.DataCapture.Barcode.Data.Symbology symbology)
		{
			const string __id = "getSymbologySettings.(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : ((global::Java.Lang.Object) symbology).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Gives back the Java object's settings wrapper, so changes made to it apply to
				// these settings.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (symbology);
			}
		}
		/// <summary>
		/// <para>Creates barcode tracking settings with default options for the given scenario.</para>
		/// </summary>
		/// <param name="scenario">A <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingScenario" />.</param>
		/// <returns>A <see cref="T:Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings" />.</returns>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='forScenario' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.capture.BarcodeTrackingScenario']]"
		[Register ("forScenario", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings Create (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingScenario scenario)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (scenario == null ? IntPtr.Zero : ((global::Java.Lang.Object) scenario).Handle);
				// Calls the static forScenario on the outer class, not the Companion instance
				// method below.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("forScenario.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (scenario);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", "")]
		internal static unsafe global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings FromJsonInternal (string jsonData)
		{
			// Allocates a Java string that must be released in finally, including when the parse
			// throws.
			IntPtr native_jsonData = JNIEnv.NewString (jsonData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonData);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonData);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		internal unsafe global::Java.Lang.Object GetPropertyInternal (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The nonvirtual call binds to this class's getProperty, even if a subclass
				// overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getProperty.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		internal unsafe void SetPropertyInternal (string name, global::Java.Lang.Object value)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// The value has already been converted to a Java object by SetProperty; a null is
				// passed on as a Java null.
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (value);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='updateFromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateFromJson", "(Ljava/lang/String;)V", "")]
		internal unsafe void UpdateFromJsonInternal (string jsonData)
		{
			// Same string ownership rule as FromJsonInternal: allocate before the try and always
			// delete the local reference.
			IntPtr native_jsonData = JNIEnv.NewString (jsonData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonData);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("updateFromJson.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonData);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']"
		[Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings$Companion", DoNotGenerateAcw=true)]
		internal sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// The Java companion class of BarcodeTrackingSettings, with its own JNI class handle.
			/// </summary>
			new internal static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings$Companion", typeof (Companion));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="The base constructor is preserved for deserialization")]
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (
					javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='forScenario' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.tracking.capture.BarcodeTrackingScenario']]"
			[Register ("forScenario", "(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", "")]
			public unsafe global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings ForScenario (global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingScenario scenario)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (scenario == null ? IntPtr.Zero : ((global::Java.Lang.Object) scenario).Handle);
					// An instance method on the Companion object, unlike the static forScenario
					// used by Create(scenario).
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("forScenario.(Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingScenario;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (scenario);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingSettings']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", "")]
			public unsafe global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings FromJson (string jsonData)
			{
				// Same local-reference handling as the outer FromJsonInternal, but Java exceptions
				// are not translated to ArgumentException here.
				IntPtr native_jsonData = JNIEnv.NewString (jsonData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_jsonData);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingSettings;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Tracking.Capture.BarcodeTrackingSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_jsonData);
				}
			}

		}
	}
}
