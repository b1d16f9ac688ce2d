using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.DataCapture.Core.Internal.License {

	/// <summary>
	/// When a licence expires: a Kotlin sealed class whose subclasses tell the kind.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/license/Expiration", DoNotGenerateAcw=true)]
	public class Expiration : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/license/Expiration", typeof (Expiration));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// This is the only constructor and it is internal, so no type outside this assembly can
		/// derive from Expiration.
		/// </summary>
		internal Expiration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The $ marks a nested Java class. Available and Perpetual mirror the Kotlin subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/license/Expiration$Available", DoNotGenerateAcw=true)]
		public sealed class Available : global::Com.Evsanix.DataCapture.Core.Internal.License.Expiration {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/license/Expiration$Available", typeof (Available));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			internal Available (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Bound to Java's getDate. It returns a java.util.Date wrapper, not a DateTime, and
			/// null if Java returns null.
			/// </summary>
			[Register ("getDate", "()Ljava/util/Date;", "")]
			public unsafe global::Java.Util.Date DateInternal ()
			{
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDate.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// No members beyond the base: this variant carries no date.
		/// </summary>
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/license/Expiration$Perpetual", DoNotGenerateAcw=true)]
		public sealed class Perpetual : global::Com.Evsanix.DataCapture.Core.Internal.License.Expiration {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/license/Expiration$Perpetual", typeof (Perpetual));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			internal Perpetual (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/license/LicenseInfo", DoNotGenerateAcw=true)]
	public sealed class LicenseInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/license/LicenseInfo", typeof (LicenseInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal LicenseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// GetObject can return the wrapper for the Java runtime class, so callers tell the
		/// variants apart with an is test on Available or Perpetual.
		/// </summary>
		public unsafe global::Com.Evsanix.DataCapture.Core.Internal.License.Expiration Expiration {
			[Register ("getExpiration", "()Lcom/evsanix/datacapture/core/internal/license/Expiration;", "")]
			get { return global::Java.Lang.Object.GetObject<global::Com.Evsanix.DataCapture.Core.Internal.License.Expiration> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getExpiration.()Lcom/evsanix/datacapture/core/internal/license/Expiration;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("toJson", "()Ljava/lang/String;", "")]
		public unsafe string ToJson ()
		{
			// JNIEnv.GetString copies the Java string into a .NET string and frees the local
			// reference. A null Java string gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
