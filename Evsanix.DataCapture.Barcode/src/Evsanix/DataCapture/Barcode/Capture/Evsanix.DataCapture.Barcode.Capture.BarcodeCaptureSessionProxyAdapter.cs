/*
 * Binds a Java adapter that exposes a barcode capture session built from a native session object
 * and a proxy cache. Unlike BarcodeCaptureSession, it can be constructed from managed code. The
 * public constructor creates the Java object through JNI in two steps and adopts its reference.
 * After that, every property and method forwards to the Java adapter on each call, returning fresh
 * wrappers or copies.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture
{

	// package com.evsanix.datacapture.barcode.capture
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSessionProxyAdapter", DoNotGenerateAcw=true)]
	internal sealed class BarcodeCaptureSessionProxyAdapter : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class and the method IDs for this adapter, shared by all its peers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSessionProxyAdapter", typeof (BarcodeCaptureSessionProxyAdapter));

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
		/// Wraps an existing Java adapter reference; this path skips the Java constructor, unlike
		/// the public one below.
		/// </summary>
		internal BarcodeCaptureSessionProxyAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/constructor[@name='BarcodeCaptureSessionProxyAdapter' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.internal.module.capture.NativeBarcodeCaptureSession'] and parameter[2][@type='com.evsanix.datacapture.tools.internal.sdk.ProxyCache']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", "")]
		public unsafe BarcodeCaptureSessionProxyAdapter (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSession? _NativeBarcodeCaptureSession, global::Com.Evsanix.Datacapture.Tools.Internal.Sdk.IProxyCache? proxyCache) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots in descriptor order: the native session first, then the proxy cache.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (_NativeBarcodeCaptureSession == null ? IntPtr.Zero : _NativeBarcodeCaptureSession.Handle);
				// proxyCache is an interface, so it must be a Java.Lang.Object subclass or this
				// cast throws InvalidCastException; null passes as Java null.
				__args [1] = new JniArgumentValue (proxyCache == null ? IntPtr.Zero : ((global::Java.Lang.Object)proxyCache).Handle);
				// Starts creating the Java instance with the constructor that this descriptor
				// selects; JNI constructors always have V as their return part.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", GetType (), __args);
				// Adopts the returned local reference as this peer's handle. It has to happen
				// before FinishCreateInstance, which is called on this and needs the handle to be
				// set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same descriptor and arguments as the start step;
				// the two strings must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSession;Lcom/evsanix/datacapture/tools/internal/sdk/ProxyCache;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java constructor has finished with
				// their handles.
				global::System.GC.KeepAlive (_NativeBarcodeCaptureSession);
				global::System.GC.KeepAlive (proxyCache);
			}
		}

		public unsafe long FrameSequenceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/method[@name='getFrameSequenceId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFrameSequenceId", "()J", "")]
			get {
				// No managed field backs this value; every read is a separate virtual JNI call
				// returning the Java long.
				return _members.InstanceMethods.InvokeAbstractInt64Method ("getFrameSequenceId.()J", this, null);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.LocalizedOnlyBarcode> NewlyLocalizedBarcodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/method[@name='getNewlyLocalizedBarcodes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNewlyLocalizedBarcodes", "()Ljava/util/List;", "")]
			get {
				// Each read creates a new JavaList over the Java list returned by this call,
				// taking over its local reference; the list is not copied.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.LocalizedOnlyBarcode>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNewlyLocalizedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Barcode> NewlyRecognizedBarcodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/method[@name='getNewlyRecognizedBarcodes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNewlyRecognizedBarcodes", "()Ljava/util/List;", "")]
			get {
				// Works like NewlyLocalizedBarcodes, with Barcode elements.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getNewlyRecognizedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/method[@name='reset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("reset.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSessionProxyAdapter']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "")]
		public unsafe string ToJson ()
		{
			// Copies the returned Java string into managed memory and releases the local
			// reference; null stays null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
