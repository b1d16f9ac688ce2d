/*
 * Wraps a Java license-info object so .NET code can read which symbologies the license covers.
 * Instances come only from existing Java references through the internal constructor. The one
 * property is forwarded over JNI through the shared peer member table.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Data;

namespace Evsanix.DataCapture.Barcode.Capture
{
    [Register("com/evsanix/datacapture/barcode/capture/BarcodeCaptureLicenseInfo", DoNotGenerateAcw = true)]
    public sealed class BarcodeCaptureLicenseInfo : Java.Lang.Object
    {
        /// <summary>
        /// Binds this managed type to its Java class. The JNI call below looks up its method
        /// through this table by name and signature.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/capture/BarcodeCaptureLicenseInfo", typeof(BarcodeCaptureLicenseInfo));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime calls this when a Java reference must be surfaced as this type. The transfer
        /// value says whether this wrapper takes over the JNI reference.
        /// </summary>
        internal BarcodeCaptureLicenseInfo(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Each read calls Java again and wraps the returned set. TransferLocalRef hands the local
        /// reference to the wrapper instead of freeing it here.
        /// </summary>
        public unsafe ICollection<Symbology> LicensedSymbologies
        {
            [Register("getLicensedSymbologies", "()Ljava/util/Set;", "")]
            get => JavaSet<Symbology>.FromJniHandle(
                _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLicensedSymbologies.()Ljava/util/Set;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }
    }
}
