/*
 * Exposes a Java license-info object to C# through Java.Interop peer members. One static member
 * table, bound to the Java class by its JNI name, backs the class reference, the threshold
 * overrides and the single property. That property calls the Java getter and wraps the returned
 * java.util.Set as a C# collection of symbologies. The only constructor wraps an existing Java
 * handle, so instances come from Java-side objects and are never created from scratch here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Data;

namespace Evsanix.DataCapture.Barcode.Tracking.Capture
{
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingLicenseInfo", DoNotGenerateAcw=true)]
	public sealed class BarcodeTrackingLicenseInfo : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle resolved by the shared member table; the new modifier hides
		/// the base class's class_ref.
		/// </summary>
		new internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The JNI class name here must match the one in the Register attribute, because every
		/// method lookup on this type goes through this table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/capture/BarcodeTrackingLicenseInfo", typeof (BarcodeTrackingLicenseInfo));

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

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether this wrapper takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification="The base constructor is preserved for deserialization")]
		internal BarcodeTrackingLicenseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (
				javaReference, transfer) {}
		/// <summary>
		/// <para>Retrieves a set of licensed symbologies.</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.capture']/class[@name='BarcodeTrackingLicenseInfo']/method[@name='getLicensedSymbologies' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Symbology> LicensedSymbologies {
			[Register ("getLicensedSymbologies", "()Ljava/util/Set;", "")]
			get {
				// The lookup key is the Java method name, a dot, then its JNI signature; it must
				// match the Register attribute above exactly.
				const string __id = "getLicensedSymbologies.()Ljava/util/Set;";
				// A nonvirtual call runs the getter declared on this Java class itself, bypassing
				// any override in a Java subclass.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by the call to the set
				// wrapper, so this method does not release it itself.
				return JavaSet<Evsanix.DataCapture.Barcode.Data.Symbology>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
