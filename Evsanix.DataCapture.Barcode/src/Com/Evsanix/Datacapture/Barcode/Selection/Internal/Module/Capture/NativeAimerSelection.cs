/*
 * Binds an abstract Java class to .NET for Android so managed code can create an instance, read
 * and replace its selection strategy, get it as a NativeSelectionType and get its JSON text. Calls
 * made from .NET resolve through the shared _members table of cached JNI class and method IDs.
 * Calls from Java into a managed subclass arrive at the static n_ methods, whose delegates the
 * Get…Handler methods named in the Register attributes create once and hand to the runtime. Create
 * asks Java for an instance and wraps it, while the parameterless constructor builds the Java
 * object for a managed subclass.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection", DoNotGenerateAcw=true)]
	public abstract partial class NativeAimerSelection : global::Java.Lang.Object {

		/// <summary>
		/// Caches the JNI class reference and method IDs by Java class name; every member below
		/// resolves through it, so the string must match the Java class exactly or lookups fail at
		/// run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection", typeof (NativeAimerSelection));

		/// <summary>
		/// The third Register argument names the handler that supplies the native callback, which
		/// is how a Java call to getSelectionStrategy or setSelectionStrategy reaches an override
		/// in a managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectionStrategy", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;", "GetGetSelectionStrategyHandler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy SelectionStrategy { get; [global::Android.Runtime.Register ("setSelectionStrategy", "(Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;)V", "GetSetSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_Handler")] set; }

		/// <summary>
		/// Raw JNI class handle from the same cache, for code that needs the Java class object
		/// itself.
		/// </summary>
		internal  static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime tell this binding type apart from a
		/// managed subclass when it decides how to dispatch a call.
		/// </summary>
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
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected NativeAimerSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeAimerSelection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the runtime has already attached a Java object, as when Java
			// itself created this instance, so a second Java object must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// class rather than of this abstract one, which Java cannot instantiate.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to this object, which keeps its own
				// reference and drops the local one; the handle must be set before
				// FinishCreateInstance runs the Java constructor on it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Made on first request and reused for every later registration.
		/// </summary>
		static Delegate cb_getSelectionStrategy;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime when it registers a managed subclass's native methods;
		/// JNINativeWrapper wraps the callback with the runtime's exception handling for calls
		/// coming from Java.
		/// </summary>
		static Delegate GetGetSelectionStrategyHandler ()
		{
			if (cb_getSelectionStrategy == null)
				cb_getSelectionStrategy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSelectionStrategy);
			return cb_getSelectionStrategy;
		}

		/// <summary>
		/// Entry point for Java calling getSelectionStrategy; DoNotTransfer because the reference
		/// to this belongs to the JNI caller, and the result goes back as a new local reference
		/// that Java then owns.
		/// </summary>
		static IntPtr n_GetSelectionStrategy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SelectionStrategy);
		}
#pragma warning restore 0169

		static Delegate cb_setSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_;
#pragma warning disable 0169
		static Delegate GetSetSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_Handler ()
		{
			if (cb_setSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_ == null)
				cb_setSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_);
			return cb_setSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_;
		}

		static void n_SetSelectionStrategy_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped with DoNotTransfer as well, so the caller keeps its
			// reference while the managed setter runs.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SelectionStrategy = p0;
		}
#pragma warning restore 0169

		static Delegate cb_asSelectionType;
#pragma warning disable 0169
		static Delegate GetAsSelectionTypeHandler ()
		{
			if (cb_asSelectionType == null)
				cb_asSelectionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsSelectionType);
			return cb_asSelectionType;
		}

		/// <summary>
		/// Same pattern as n_GetSelectionStrategy: find the managed peer, call the override, return
		/// a local reference to its result.
		/// </summary>
		static IntPtr n_AsSelectionType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsSelectionType ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("create", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection Create ()
		{
			// The ID is the Java method name joined to its JNI signature with a dot, the key
			// _members uses to find the static method.
			const string __id = "create.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeAimerSelection;";
			try {
				// TransferLocalRef lets the returned wrapper take over the local reference; as
				// this class is abstract, the runtime uses a concrete type such as
				// NativeAimerSelectionInvoker to wrap a plain Java instance.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeAimerSelection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString turns the managed result into a new Java string reference for the
			// caller.
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed subclasses override these two methods; the Register connector routes Java calls
		/// to those overrides through the handlers above.
		/// </summary>
		[global::Android.Runtime.Register ("asSelectionType", "()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionType;", "GetAsSelectionTypeHandler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionType AsSelectionType ();

		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public abstract string ToJson ();
	}
}
