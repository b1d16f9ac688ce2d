/*
 * Managed peer of a Java per-symbology settings object, created from an internal
 * NativeSymbologySettings or from an existing Java reference. Most members forward straight to a
 * Java getter or setter over JNI. ActiveSymbolCounts and Checksums add a conversion layer: Java
 * Short sets become .NET shorts, and the Java EnumSet becomes a Checksum value through the
 * GetChecksum and GetEnumSet helpers. ActiveSymbolCounts returns a copy, so changes must be
 * written back through its setter to reach Java.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Additions;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Core.Common;

namespace Evsanix.DataCapture.Barcode.Capture
{
    [Register("com/evsanix/datacapture/barcode/capture/SymbologySettings", DoNotGenerateAcw = true)]
    public sealed class SymbologySettings : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/capture/SymbologySettings", typeof(SymbologySettings));

        /// <summary>
        /// Get copies the Java set into a new HashSet&lt;short&gt;, so editing the returned
        /// collection changes nothing until it is assigned back. Set boxes each value into
        /// Java.Lang.Short and drops duplicates, so assigning {7, 7, 9} stores {7, 9}. Assigning
        /// null throws ArgumentNullException from Select before any JNI call.
        /// </summary>
        public ICollection<short> ActiveSymbolCounts
        {
            get => ActiveSymbolCountsInternal.Select(s => s.ShortValue()).ToHashSet();
            set => ActiveSymbolCountsInternal = value.Select(s => new Java.Lang.Short(s)).ToHashSet();
        }

        /// <summary>
        /// Round-trips through the Java EnumSet: get converts it with GetChecksum, and set converts
        /// the value with GetEnumSet before calling setChecksums.
        /// </summary>
        public Checksum Checksums
        {
            get => ChecksumsInternal().GetChecksum();
            set => ChecksumsInternal(value.GetEnumSet());
        }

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

        internal SymbologySettings(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java settings object from the internal native settings. A null impl is
        /// passed as a Java null.
        /// </summary>
        [Register(".ctor", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeSymbologySettings;)V", "")]
        internal unsafe SymbologySettings(NativeSymbologySettings impl)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeSymbologySettings;)V";

            // Skips creation when this peer is already bound to a Java instance.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(impl == null ? IntPtr.Zero : impl.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(impl);
            }
        }

        /// <summary>
        /// Raw Java-side view of the active symbol counts. ActiveSymbolCounts converts to and from
        /// it.
        /// </summary>
        private unsafe ICollection<Java.Lang.Short> ActiveSymbolCountsInternal
        {
            [Register("getActiveSymbolCounts", "()Ljava/util/Set;", "")]
            get => JavaSet<Java.Lang.Short>.FromJniHandle(
                _members.InstanceMethods.InvokeAbstractObjectMethod("getActiveSymbolCounts.()Ljava/util/Set;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
            [Register("setActiveSymbolCounts", "(Ljava/util/Set;)V", "")]
            set
            {
                // Builds a Java set from value as a new local reference. The finally block deletes
                // it whether or not the call throws, so repeated assignments do not pile up local
                // references.
                IntPtr handle = JavaSet<Java.Lang.Short>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setActiveSymbolCounts.(Ljava/util/Set;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Forwards to isColorInvertedEnabled and setColorInvertedEnabled with no caching on the
        /// .NET side.
        /// </summary>
        public unsafe bool ColorInvertedEnabled
        {
            [Register("isColorInvertedEnabled", "()Z", "")]
            get => _members.InstanceMethods.InvokeAbstractBooleanMethod("isColorInvertedEnabled.()Z", this, null);
            [Register("setColorInvertedEnabled", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setColorInvertedEnabled.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Uses the same direct getter and setter pattern for the settings' own enabled flag.
        /// </summary>
        public unsafe bool Enabled
        {
            [Register("isEnabled", "()Z", "")]
            get => _members.InstanceMethods.InvokeAbstractBooleanMethod("isEnabled.()Z", this, null);
            [Register("setEnabled", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setEnabled.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Read-only here: each read wraps the Java set returned by getEnabledExtensions.
        /// SetExtensionEnabled changes one extension at a time.
        /// </summary>
        public unsafe ICollection<string> EnabledExtensions
        {
            [Register("getEnabledExtensions", "()Ljava/util/Set;", "")]
            get => JavaSet<string>.FromJniHandle(
                _members.InstanceMethods.InvokeAbstractObjectMethod("getEnabledExtensions.()Ljava/util/Set;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Read-only. Each read wraps the returned Java Symbology and takes over its local
        /// reference.
        /// </summary>
        public unsafe Symbology Symbology
        {
            [Register("getSymbology", "()Lcom/evsanix/datacapture/barcode/data/Symbology;", "")]
            get => GetObject<Symbology>(
                _members.InstanceMethods.InvokeAbstractObjectMethod("getSymbology.()Lcom/evsanix/datacapture/barcode/data/Symbology;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Calls the getChecksums declared on this class without virtual dispatch, unlike most
        /// other members here, which dispatch virtually.
        /// </summary>
        [Register("getChecksums", "()Ljava/util/EnumSet;", "")]
        internal unsafe Java.Util.EnumSet ChecksumsInternal()
        {
            return GetObject<Java.Util.EnumSet>(
                _members.InstanceMethods.InvokeNonvirtualObjectMethod("getChecksums.()Ljava/util/EnumSet;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        [Register("isExtensionEnabled", "(Ljava/lang/String;)Z", "")]
        public unsafe bool IsExtensionEnabled(string extension)
        {
            // Converts the extension name to a new Java string local reference, which is deleted
            // after the call on every path.
            IntPtr handle = JNIEnv.NewString(extension);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(handle);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("isExtensionEnabled.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(handle);
            }
        }

        /// <summary>
        /// Non-virtual call to setChecksums. A null set is passed as Java null, and value is kept
        /// reachable until the call returns.
        /// </summary>
        [Register("setChecksums", "(Ljava/util/EnumSet;)V", "")]
        internal unsafe void ChecksumsInternal(Java.Util.EnumSet value)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setChecksums.(Ljava/util/EnumSet;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }

        [Register("setExtensionEnabled", "(Ljava/lang/String;Z)V", "")]
        public unsafe void SetExtensionEnabled(string extension, bool enabled)
        {
            // Uses the same string handling as IsExtensionEnabled. The arguments follow the
            // signature order: name, then flag.
            IntPtr handle = JNIEnv.NewString(extension);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(handle);
                args[1] = new JniArgumentValue(enabled);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setExtensionEnabled.(Ljava/lang/String;Z)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(handle);
            }
        }

        [Register("toJson", "()Ljava/lang/String;", "")]
        public unsafe string ToJson()
        {
            // GetString converts the returned Java string and, because of TransferLocalRef,
            // releases its local reference.
            return JNIEnv.GetString(
                _members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }
    }
}
