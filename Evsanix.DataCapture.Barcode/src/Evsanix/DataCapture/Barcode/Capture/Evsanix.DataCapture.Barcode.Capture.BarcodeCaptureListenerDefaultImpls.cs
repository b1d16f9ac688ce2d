/*
 * Lets managed code run the Java default bodies of the barcode capture listener callbacks by
 * calling static methods on the Java class BarcodeCaptureListener$DefaultImpls through JNI.
 * Because those Java methods are static, the listener whose default body is wanted travels as the
 * explicit first argument _this. It is followed by the capture object and, for the scan and
 * session callbacks, also the session and the frame data. Each method packs its arguments into a
 * stack-allocated JNI argument array and invokes the Java method through the shared peer-member
 * cache by its name and signature. Every managed argument is kept alive until that call returns.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture
{
	// package com.evsanix.datacapture.barcode.capture
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener$DefaultImpls", DoNotGenerateAcw=true)]
	internal sealed class BarcodeCaptureListenerDefaultImpls : global::Java.Lang.Object
	{
		/// <summary>
		/// Binds the Java class by its slash-separated JNI name and caches the class and the method
		/// IDs looked up by the name-and-signature keys below. One instance is shared by every
		/// member of this type, so a class name that does not match the Java class makes all of
		/// them fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener$DefaultImpls", typeof (BarcodeCaptureListenerDefaultImpls));

		/// <summary>
		/// Raw JNI handle of the Java class itself, for code that must hand the class rather than
		/// an instance to JNI.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared member cache so the Java.Lang.Object base resolves members against
		/// this binding's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type of
		/// this binding to the Java.Lang.Object base. Both are read from the same member cache, so
		/// they cannot disagree with the lookups the methods below make.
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
		/// Wraps an existing Java reference; transfer says whether this peer takes over that
		/// reference or leaves it with the caller. With no public constructor, managed code does
		/// not create instances, and the static methods below need none.
		/// </summary>
		internal BarcodeCaptureListenerDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureListener.DefaultImpls']/method[@name='onBarcodeScanned' and count(parameter)=4 and parameter[1][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.capture.BarcodeCapture'] and parameter[3][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureSession'] and parameter[4][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::Android.Runtime.Register ("onBarcodeScanned", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		public static unsafe void OnBarcodeScanned (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener? _this, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture? barcodeCapture, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSession? session, global::Evsanix.DataCapture.Core.Data.IFrameData? data)
		{
			// The try/finally makes the KeepAlive calls run even when the Java method throws.
			try {
				// Four slots, one for each object parameter in the JNI descriptor and in the same
				// order. The array lives on the stack only for this call, which is why the method
				// is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null listener becomes IntPtr.Zero, which Java receives as null. The listener
				// is typed as an interface, so it is cast to Java.Lang.Object to reach its handle.
				// An implementation that does not derive from Java.Lang.Object makes this cast
				// throw InvalidCastException before Java is reached.
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
				__args [1] = new JniArgumentValue (barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				__args [2] = new JniArgumentValue (session == null ? IntPtr.Zero : session.Handle);
				// The frame data is also an interface and follows the same cast rule as the
				// listener.
				__args [3] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object)data).Handle);
				// The key is the Java method name, a dot, then its JNI descriptor: four L…; object
				// types and V for the void return. It must match the Java method exactly, or the
				// lookup fails at run time.
				_members.StaticMethods.InvokeVoidMethod ("onBarcodeScanned.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", __args);
			} finally {
				// Only raw handles went to Java, so without these calls the collector could
				// finalize a peer and release its Java reference while the call is still running.
				global::System.GC.KeepAlive (_this);
				global::System.GC.KeepAlive (barcodeCapture);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureListener.DefaultImpls']/method[@name='onObservationStarted' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.capture.BarcodeCapture']]"
		[global::Android.Runtime.Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		public static unsafe void OnObservationStarted (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener? _this, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture? barcodeCapture)
		{
			// Same steps as OnBarcodeScanned but with only the listener and the capture, so the
			// descriptor lists two object types before V.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
				__args [1] = new JniArgumentValue (barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				_members.StaticMethods.InvokeVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", __args);
			} finally {
				global::System.GC.KeepAlive (_this);
				global::System.GC.KeepAlive (barcodeCapture);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureListener.DefaultImpls']/method[@name='onObservationStopped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.capture.BarcodeCapture']]"
		[global::Android.Runtime.Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		public static unsafe void OnObservationStopped (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener? _this, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture? barcodeCapture)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The cast rule from OnBarcodeScanned applies here and in OnObservationStarted: a
				// listener that is not a Java.Lang.Object throws before the call.
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
				__args [1] = new JniArgumentValue (barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				// This key differs from the OnObservationStarted key only in the method name, so
				// an edit to one descriptor should be checked against the other.
				_members.StaticMethods.InvokeVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", __args);
			} finally {
				global::System.GC.KeepAlive (_this);
				global::System.GC.KeepAlive (barcodeCapture);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureListener.DefaultImpls']/method[@name='onSessionUpdated' and count(parameter)=4 and parameter[1][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.capture.BarcodeCapture'] and parameter[3][@type='com.evsanix.datacapture.barcode.capture.BarcodeCaptureSession'] and parameter[4][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::Android.Runtime.Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		public static unsafe void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener? _this, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture? barcodeCapture, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSession? session, global::Evsanix.DataCapture.Core.Data.IFrameData? data)
		{
			// Takes the same four arguments, in the same order, as OnBarcodeScanned; only the
			// method name in the lookup key differs.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (_this == null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
				__args [1] = new JniArgumentValue (barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
				__args [2] = new JniArgumentValue (session == null ? IntPtr.Zero : session.Handle);
				__args [3] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object)data).Handle);
				_members.StaticMethods.InvokeVoidMethod ("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", __args);
			} finally {
				// Each of the four arguments must stay reachable until the JNI call ends, for the
				// same reason as in OnBarcodeScanned.
				global::System.GC.KeepAlive (_this);
				global::System.GC.KeepAlive (barcodeCapture);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}
	}
}
