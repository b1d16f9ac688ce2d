using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Data {

	/// <summary>
	/// A recognized barcode: its symbology and the data it holds.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/data/Barcode", DoNotGenerateAcw=true)]
	public sealed class Barcode : global::Java.Lang.Object {
		/// <summary>
		/// One cache of Java class, method and field IDs per bound type; lookups use
		/// "name.signature" keys that must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/data/Barcode", typeof (Barcode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime uses this to wrap a reference it already holds; transfer says whether this
		/// wrapper takes that reference over and releases it later.
		/// </summary>
		internal Barcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string Data {
			[Register ("getData", "()Ljava/lang/String;", "")]
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		public unsafe Symbology Symbology {
			[Register ("getSymbology", "()Lcom/evsanix/datacapture/barcode/data/Symbology;", "")]
			get { return global::Java.Lang.Object.GetObject<Symbology> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getSymbology.()Lcom/evsanix/datacapture/barcode/data/Symbology;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}

	/// <summary>
	/// The checksums a symbology may carry, as flags.
	/// </summary>
	[Flags]
	public enum Checksum {
		/// <summary>
		/// Only the empty set is defined; flags combine by bitwise OR, so None means no checksum at
		/// all.
		/// </summary>
		None = 0
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/data/LocalizedOnlyBarcode", DoNotGenerateAcw=true)]
	public sealed class LocalizedOnlyBarcode : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/data/LocalizedOnlyBarcode", typeof (LocalizedOnlyBarcode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal LocalizedOnlyBarcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/data/Symbology", DoNotGenerateAcw=true)]
	public sealed class Symbology : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/data/Symbology", typeof (Symbology));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Symbology (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("DATA_MATRIX")]
		public static Symbology DataMatrix {
			// Each read fetches the static field through JNI again, so store the result when it is
			// used in a loop.
			get { return global::Java.Lang.Object.GetObject<Symbology> (_members.StaticFields.GetObjectValue ("DATA_MATRIX.Lcom/evsanix/datacapture/barcode/data/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("QR")]
		public static Symbology Qr {
			get { return global::Java.Lang.Object.GetObject<Symbology> (_members.StaticFields.GetObjectValue ("QR.Lcom/evsanix/datacapture/barcode/data/Symbology;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}

	/// <summary>
	/// Facts about one symbology, read from the native engine.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/data/SymbologyDescription", DoNotGenerateAcw=true)]
	public sealed class SymbologyDescription : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/data/SymbologyDescription", typeof (SymbologyDescription));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal SymbologyDescription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)V", "")]
		public unsafe SymbologyDescription (Symbology symbology) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/evsanix/datacapture/barcode/data/Symbology;)V";
			// A handle is already set when the runtime builds this peer for an existing Java
			// object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (symbology == null ? IntPtr.Zero : symbology.Handle);
				// The handle is attached between starting and finishing creation so that callbacks
				// raised by the Java constructor find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the wrapper, and so its Java reference, alive until the call that uses the
				// raw handle has returned.
				GC.KeepAlive (symbology);
			}
		}
	}
}
