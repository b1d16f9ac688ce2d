using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Feedback;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Selection.Capture {

	/// <summary>
	/// The capture mode that lets the user pick barcodes, by tapping or aiming.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelection", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelection : global::Java.Lang.Object, IDataCaptureMode {
		/// <summary>
		/// Per-type cache of Java IDs; the class name here must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelection", typeof (BarcodeSelection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// The runtime compares against these to tell this bound Java class apart from managed
		/// subclasses when choosing how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("forDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;", "")]
		public static unsafe BarcodeSelection Create (DataCaptureContext dataCaptureContext, BarcodeSelectionSettings settings)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed on as a Java null; how Java reacts to it is decided on
				// the Java side.
				__args [0] = new JniArgumentValue (dataCaptureContext == null ? IntPtr.Zero : dataCaptureContext.Handle);
				__args [1] = new JniArgumentValue (settings == null ? IntPtr.Zero : settings.Handle);
				// GetObject reuses an existing peer for the returned Java object or makes a new
				// one, then frees the local reference.
				return global::Java.Lang.Object.GetObject<BarcodeSelection> (_members.StaticMethods.InvokeObjectMethod ("forDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings;)Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both wrappers alive, and their Java references valid, until the static
				// call has returned.
				GC.KeepAlive (dataCaptureContext);
				GC.KeepAlive (settings);
			}
		}

		public unsafe DataCaptureContext DataCaptureContext {
			[Register ("getDataCaptureContext", "()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
			get { return global::Java.Lang.Object.GetObject<DataCaptureContext> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDataCaptureContext.()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		public unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isEnabled.()Z", this, null); }
			[Register ("setEnabled", "(Z)V", "")]
			set {
				// A primitive argument needs no KeepAlive; only wrapped objects carry references
				// that a collected wrapper could release.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setEnabled.(Z)V", this, __args);
			}
		}

		public unsafe BarcodeSelectionFeedback Feedback {
			[Register ("getFeedback", "()Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;", "")]
			get { return global::Java.Lang.Object.GetObject<BarcodeSelectionFeedback> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFeedback.()Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setFeedback", "(Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setFeedback.(Lcom/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe PointWithUnit PointOfInterest {
			[Register ("getPointOfInterest", "()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
			get { return global::Java.Lang.Object.GetObject<PointWithUnit> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPointOfInterest.()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setPointOfInterest", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setPointOfInterest.(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Each read goes through JNI and wraps whatever Java returns, so read it once and keep the
		/// result.
		/// </summary>
		public static CameraSettings RecommendedCameraSettings => CreateRecommendedCameraSettings ();

		[Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
		internal static unsafe CameraSettings CreateRecommendedCameraSettings ()
		{
			return global::Java.Lang.Object.GetObject<CameraSettings> (_members.StaticMethods.InvokeObjectMethod ("createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Completes when Java runs the callback, before the next processed frame.
		/// </summary>
		public Task ApplySettingsAsync (BarcodeSelectionSettings settings)
		{
			// SetResult throws if Java runs the callback twice, and the task never completes if
			// Java never runs it. Without RunContinuationsAsynchronously, awaiting code may resume
			// inline on whatever thread Java runs the callback on.
			var done = new TaskCompletionSource<bool> ();
			// If the Java call throws, the exception comes out here and no task is returned.
			ApplySettingsInternal (settings, new Runnable (() => done.SetResult (true)));
			return done.Task;
		}

		[Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings;Ljava/lang/Runnable;)V", "")]
		internal unsafe void ApplySettingsInternal (BarcodeSelectionSettings settings, Java.Lang.IRunnable whenDone)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : settings.Handle);
				// A null runnable is passed to Java as null; ApplySettingsAsync always supplies
				// one.
				__args [1] = new JniArgumentValue (whenDone == null ? IntPtr.Zero : whenDone.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("applySettings.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				GC.KeepAlive (settings);
				// Both wrappers stay alive only for the duration of the call; after it returns,
				// any reference Java keeps is Java's own.
				GC.KeepAlive (whenDone);
			}
		}

		[Register ("addListener", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener;)V", "")]
		public unsafe void AddListener (IBarcodeSelectionListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the listener's Java peer is handed over, so Java sees the same listener
				// object on AddListener and RemoveListener only if the same managed instance is
				// passed to both.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("addListener.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener;)V", this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		[Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener;)V", "")]
		public unsafe void RemoveListener (IBarcodeSelectionListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("removeListener.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener;)V", this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		[Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("reset.()V", this, null);
		}

		[Register ("unfreezeCamera", "()V", "")]
		public unsafe void UnfreezeCamera ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unfreezeCamera.()V", this, null);
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAimerSelection", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionAimerSelection : global::Java.Lang.Object, IBarcodeSelectionType {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAimerSelection", typeof (BarcodeSelectionAimerSelection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionAimerSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeSelectionAimerSelection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this peer for an existing Java
			// object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// A null argument pointer is how an empty argument list goes to the no-argument Java
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each call makes a new Java instance; the parameterless constructor stays internal, so
		/// this is the public way to get one.
		/// </summary>
		public static BarcodeSelectionAimerSelection Create () => new BarcodeSelectionAimerSelection ();

		public unsafe IBarcodeSelectionStrategy SelectionStrategy {
			[Register ("getSelectionStrategy", "()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy;", "")]
			get { return global::Java.Lang.Object.GetObject<IBarcodeSelectionStrategy> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelectionStrategy.()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setSelectionStrategy", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSelectionStrategy.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAutoSelectionStrategy", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionAutoSelectionStrategy : global::Java.Lang.Object, IBarcodeSelectionStrategy {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAutoSelectionStrategy", typeof (BarcodeSelectionAutoSelectionStrategy));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionAutoSelectionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeSelectionAutoSelectionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static BarcodeSelectionAutoSelectionStrategy Create () => new BarcodeSelectionAutoSelectionStrategy ();
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionFreezeBehavior : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior", typeof (BarcodeSelectionFreezeBehavior));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionFreezeBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("values", "()[Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", "")]
		internal static unsafe BarcodeSelectionFreezeBehavior[] Values ()
		{
			// The Java array is copied into a managed array of peers, in Java declaration order;
			// every call makes a new array.
			return (BarcodeSelectionFreezeBehavior[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (BarcodeSelectionFreezeBehavior));
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionManualSelectionStrategy", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionManualSelectionStrategy : global::Java.Lang.Object, IBarcodeSelectionStrategy {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionManualSelectionStrategy", typeof (BarcodeSelectionManualSelectionStrategy));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionManualSelectionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeSelectionManualSelectionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static BarcodeSelectionManualSelectionStrategy Create () => new BarcodeSelectionManualSelectionStrategy ();
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings", typeof (BarcodeSelectionSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeSelectionSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static BarcodeSelectionSettings Create () => new BarcodeSelectionSettings ();

		/// <summary>
		/// How long, in milliseconds, a code already reported is not reported again.
		/// </summary>
		public unsafe long CodeDuplicateFilter {
			[Register ("getCodeDuplicateFilter", "()J", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt64Method ("getCodeDuplicateFilter.()J", this, null); }
			[Register ("setCodeDuplicateFilter", "(J)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setCodeDuplicateFilter.(J)V", this, __args);
			}
		}

		public unsafe ICollection<Symbology> EnabledSymbologies {
			[Register ("getEnabledSymbologies", "()Ljava/util/Set;", "")]
			get { return JavaSet<Symbology>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEnabledSymbologies.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		public unsafe IBarcodeSelectionType SelectionType {
			[Register ("getSelectionType", "()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType;", "")]
			get { return global::Java.Lang.Object.GetObject<IBarcodeSelectionType> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSelectionType.()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setSelectionType", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					// Passing null clears nothing on the managed side; it simply reaches Java as
					// null.
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSelectionType.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe bool SingleBarcodeAutoDetection {
			[Register ("getSingleBarcodeAutoDetection", "()Z", "")]
			get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("getSingleBarcodeAutoDetection.()Z", this, null); }
			[Register ("setSingleBarcodeAutoDetection", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSingleBarcodeAutoDetection.(Z)V", this, __args);
			}
		}

		[Register ("enableSymbologies", "(Ljava/util/Set;)V", "")]
		public unsafe void EnableSymbologies (ICollection<Symbology> symbologies)
		{
			// ToLocalJniHandle returns a local reference owned by this method. The finally frees
			// it, so repeated calls do not fill the local reference table.
			IntPtr native_symbologies = JavaSet<Symbology>.ToLocalJniHandle (symbologies);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_symbologies);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbologies.(Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_symbologies);
			}
		}

		[Register ("enableSymbology", "(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", "")]
		public unsafe void EnableSymbology (Symbology symbology, bool enabled)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : symbology.Handle);
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("enableSymbology.(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", this, __args);
			} finally {
				GC.KeepAlive (symbology);
			}
		}

		[Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		public unsafe Java.Lang.Object GetProperty (string name)
		{
			// The Java string is a local reference owned here and freed in finally; a null name
			// becomes IntPtr.Zero, so Java receives null.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The result is typed only as Java.Lang.Object; a boxed Java value arrives as its
				// Java wrapper peer, which the caller must cast or convert.
				return global::Java.Lang.Object.GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getProperty.(Ljava/lang/String;)Ljava/lang/Object;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("getSymbologySettings", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", "")]
		public unsafe SymbologySettings GetSymbologySettings (Symbology symbology)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : symbology.Handle);
				return global::Java.Lang.Object.GetObject<SymbologySettings> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSymbologySettings.(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (symbology);
			}
		}

		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe void SetProperty (string name, Java.Lang.Object value)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// value must already be a Java object; a null value reaches Java as null.
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Frees the name string and keeps value alive until Java has received it.
				GC.KeepAlive (value);
			}
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionTapBehavior : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior", typeof (BarcodeSelectionTapBehavior));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionTapBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("values", "()[Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", "")]
		internal static unsafe BarcodeSelectionTapBehavior[] Values ()
		{
			return (BarcodeSelectionTapBehavior[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (BarcodeSelectionTapBehavior));
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapSelection", DoNotGenerateAcw=true)]
	public sealed class BarcodeSelectionTapSelection : global::Java.Lang.Object, IBarcodeSelectionType {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapSelection", typeof (BarcodeSelectionTapSelection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal BarcodeSelectionTapSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		internal unsafe BarcodeSelectionTapSelection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static BarcodeSelectionTapSelection Create () => new BarcodeSelectionTapSelection ();

		public unsafe BarcodeSelectionFreezeBehavior FreezeBehavior {
			[Register ("getFreezeBehavior", "()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", "")]
			get { return global::Java.Lang.Object.GetObject<BarcodeSelectionFreezeBehavior> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getFreezeBehavior.()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setFreezeBehavior", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					// Enum values are Java objects as well, so the same null and KeepAlive rules
					// as for other references apply.
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setFreezeBehavior.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe BarcodeSelectionTapBehavior TapBehavior {
			[Register ("getTapBehavior", "()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", "")]
			get { return global::Java.Lang.Object.GetObject<BarcodeSelectionTapBehavior> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTapBehavior.()Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
			[Register ("setTapBehavior", "(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setTapBehavior.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

	}

	[Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener", "", "Evsanix.DataCapture.Barcode.Selection.Capture.IBarcodeSelectionListenerInvoker")]
	public partial interface IBarcodeSelectionListener : IJavaObject, IJavaPeerable {
	}

	[Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy", "", "Evsanix.DataCapture.Barcode.Selection.Capture.IBarcodeSelectionStrategyInvoker")]
	public partial interface IBarcodeSelectionStrategy : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Wraps a Java object that implements the interface but has no bound class of its own. The
	/// interface's Register attribute names this type by its full string name, so a rename breaks
	/// that lookup.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy", DoNotGenerateAcw=true)]
	internal class IBarcodeSelectionStrategyInvoker : global::Java.Lang.Object, IBarcodeSelectionStrategy {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy", typeof (IBarcodeSelectionStrategyInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal IBarcodeSelectionStrategyInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType", "", "Evsanix.DataCapture.Barcode.Selection.Capture.IBarcodeSelectionTypeInvoker")]
	public partial interface IBarcodeSelectionType : IJavaObject, IJavaPeerable {
	}

	/// <summary>
	/// Plays the same role for IBarcodeSelectionType; the name in the interface's Register
	/// attribute must keep matching this class.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType", DoNotGenerateAcw=true)]
	internal class IBarcodeSelectionTypeInvoker : global::Java.Lang.Object, IBarcodeSelectionType {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType", typeof (IBarcodeSelectionTypeInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal IBarcodeSelectionTypeInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
