/*
 * Managed view of a Java barcode capture session. Every property read and method call goes
 * straight through JNI to the Java object behind this peer, and no value is cached on the managed
 * side. The only constructor is internal, so instances come from wrapping Java references that
 * cross into managed code. Results come back as a long, as list wrappers, or as a copied managed
 * string.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture
{

	// package com.evsanix.datacapture.barcode.capture
	// visibility public final
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSession", DoNotGenerateAcw=true)]
	public sealed class BarcodeCaptureSession : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the Java class and the method IDs for the keys below, shared by all session
		/// peers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSession", typeof (BarcodeCaptureSession));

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
		/// Runs when a Java session reference is wrapped; transfer decides whether this peer owns
		/// that reference.
		/// </summary>
		internal BarcodeCaptureSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe long FrameSequenceId {
			[global::Android.Runtime.Register ("getFrameSequenceId", "()J", "")]
			get {
				// The Abstract invoke dispatches virtually on the Java object, so the concrete
				// Java class's implementation runs. J in the descriptor is the 64-bit long
				// returned, and null means no arguments.
				return _members.InstanceMethods.InvokeAbstractInt64Method ("getFrameSequenceId.()J", this, null);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.LocalizedOnlyBarcode> NewlyLocalizedBarcodes {
			[global::Android.Runtime.Register ("getNewlyLocalizedBarcodes", "()Ljava/util/List;", "")]
			get {
				// Each read makes a new JNI call and wraps the returned java.util.List in a new
				// JavaList rather than copying it. TransferLocalRef hands the local reference to
				// that wrapper, so nothing here deletes it. Callers that read the list several
				// times should keep it in a local.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.LocalizedOnlyBarcode>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNewlyLocalizedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Barcode> NewlyRecognizedBarcodes {
			[global::Android.Runtime.Register ("getNewlyRecognizedBarcodes", "()Ljava/util/List;", "")]
			get {
				// Works like NewlyLocalizedBarcodes but with Barcode elements; a null Java list
				// gives a null result.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNewlyRecognizedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSession']/method[@name='reset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("reset.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSession']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "")]
		public unsafe string ToJson ()
		{
			// GetString copies the Java string into a managed string and, under TransferLocalRef,
			// releases the local reference afterwards; a null Java string gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
