/*
 * Exposes the constants of a Java enum to managed code. Each static property reads one named
 * static field of the Java class through JNI and wraps the returned reference in a managed peer of
 * this sealed type. ValueOf and Values call the enum's own static methods, so name lookups and the
 * full list of constants come from Java, not from managed data. All members go through the shared
 * _members table, which resolves the Java class by its JNI path. Instances come only from Java,
 * and they serve as the keys taken by the insert methods of NativeCameraCaptureParameters.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey", DoNotGenerateAcw=true)]
	public sealed class NativeCameraCaptureParameterKey : global::Java.Lang.Enum {
		/// <summary>
		/// Binding table for the Java class named by its JNI path. It holds the class lookup and
		/// supplies the static-field and static-method accessors used below. The path must match
		/// the Java class exactly, or every lookup through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey", typeof (NativeCameraCaptureParameterKey));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. The 'new' modifier hides the
		/// class_ref inherited from Java.Lang.Enum, so code in this assembly gets this class and
		/// not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's own member table, so JNI calls made for this type resolve
		/// against this Java class and not the base enum class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type that this
		/// binding level stands for. The interop runtime reads them when it decides how to dispatch
		/// calls on an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor that takes over an existing Java constant's reference under the
		/// given ownership rule. It is internal and the class is sealed, so managed code cannot
		/// create new constants. Every instance is a view of an object Java already holds.
		/// </summary>
		internal NativeCameraCaptureParameterKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='APERTURE_VALUE']"
		[Register ("APERTURE_VALUE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey ApertureValue {
			get {
				// Reads the static field through JNI using the key 'NAME.Ltype;', which is the
				// field name joined to its JNI type descriptor, and then wraps the reference.
				// TransferLocalRef lets the wrapper take over that local reference and release it,
				// so a read does not leak one.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("APERTURE_VALUE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='BRIGHTNESS_VALUE']"
		[Register ("BRIGHTNESS_VALUE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey BrightnessValue {
			get {
				// Nothing is cached on the managed side. Each read of this property, or of any
				// sibling property, repeats the field lookup and the wrapping, so every read
				// crosses JNI again.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("BRIGHTNESS_VALUE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='EXPOSURE_BIAS_VALUE']"
		[Register ("EXPOSURE_BIAS_VALUE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey ExposureBiasValue {
			get {
				// The lookup key must match the Java field's name and declared type exactly. A
				// renamed Java constant or a changed field type makes this read fail at runtime
				// rather than at build time.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("EXPOSURE_BIAS_VALUE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='EXPOSURE_TIME']"
		[Register ("EXPOSURE_TIME")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey ExposureTime {
			get {
				// The trailing '!' only silences the nullability warning. If the Java field held
				// null, GetObject would return null here despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("EXPOSURE_TIME.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='FLASH']"
		[Register ("FLASH")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey Flash {
			get {
				// The managed name differs from the Java name only in casing and underscores. The
				// Register attribute and the lookup string keep the Java spelling, FLASH, because
				// that is the name JNI resolves.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("FLASH.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='FOCAL_LENGTH']"
		[Register ("FOCAL_LENGTH")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey FocalLength {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("FOCAL_LENGTH.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='FOCAL_LEN_IN35MM_FILM']"
		[Register ("FOCAL_LEN_IN35MM_FILM")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey FocalLenIn35mmFilm {
			get {
				// Example of the name mapping: the Java name FOCAL_LEN_IN35MM_FILM becomes
				// FocalLenIn35mmFilm in C#. The string passed to GetObjectValue must keep the Java
				// form, not the C# one.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("FOCAL_LEN_IN35MM_FILM.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='FOCUS_DISTANCE']"
		[Register ("FOCUS_DISTANCE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey FocusDistance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("FOCUS_DISTANCE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='FOCUS_DISTANCE_UNIT']"
		[Register ("FOCUS_DISTANCE_UNIT")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey FocusDistanceUnit {
			get {
				// FOCUS_DISTANCE and FOCUS_DISTANCE_UNIT are separate Java constants with separate
				// field lookups. Nothing in this code links the two beyond the shared prefix in
				// their names.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("FOCUS_DISTANCE_UNIT.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='F_NUMBER']"
		[Register ("F_NUMBER")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey FNumber {
			get {
				// F_NUMBER maps to FNumber. The underscore after the single letter is dropped in
				// the C# name but kept in the JNI key.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("F_NUMBER.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='ISO']"
		[Register ("ISO")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey Iso {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("ISO.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='ISO_SPEED_RATINGS']"
		[Register ("ISO_SPEED_RATINGS")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey IsoSpeedRatings {
			get {
				// ISO and ISO_SPEED_RATINGS are two distinct constants. Each property reads its
				// own field, and nothing here relates them.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("ISO_SPEED_RATINGS.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='POSITION']"
		[Register ("POSITION")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey Position {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("POSITION.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='ROLLING_SHUTTER_SKEW']"
		[Register ("ROLLING_SHUTTER_SKEW")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey RollingShutterSkew {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("ROLLING_SHUTTER_SKEW.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='SCENE_TYPE']"
		[Register ("SCENE_TYPE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey SceneType {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("SCENE_TYPE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='SHUTTER_SPEED_VALUE']"
		[Register ("SHUTTER_SPEED_VALUE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey ShutterSpeedValue {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("SHUTTER_SPEED_VALUE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/field[@name='WHITE_BALANCE']"
		[Register ("WHITE_BALANCE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey WhiteBalance {
			get {
				// Adding a Java constant needs a matching property here, with the same Register
				// name and lookup key, before it can be read by name. Values returns the new
				// constant from Java without any managed change.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (_members.StaticFields.GetObjectValue ("WHITE_BALANCE.Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey ValueOf (string name)
		{
			// Copies the managed string into a new Java string and keeps its local reference. That
			// reference must be released by hand, which the finally block does.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One JNI argument slot on the stack, filled with the Java string handle to match
				// the single String parameter in the valueOf signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Calls the Java enum's static valueOf, which matches the name exactly against the
				// constants' names. For example, 'Flash' instead of 'FLASH' makes Java throw, and
				// that surfaces here as an exception before any wrapping happens.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when valueOf throws, so the temporary string's local reference is
				// released on every path. JNI limits local references per frame, so leaking one
				// per call would add up inside loops.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.source']/class[@name='NativeCameraCaptureParameterKey']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey[] Values ()
		{
			// JNI key made of the method name and its signature. '()' means no arguments, and
			// '[L...;' means an array of this enum type.
			const string __id = "values.()[Lcom/evsanix/datacapture/core/internal/sdk/source/NativeCameraCaptureParameterKey;";
			// Java's values() returns a new array of all constants in declaration order on every
			// call, so each managed call pays for a fresh copy.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray converts the Java array into a managed array, wrapping each element as this
			// type. With TransferLocalRef it also releases the array's local reference.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Source.NativeCameraCaptureParameterKey));
		}
	}
}
