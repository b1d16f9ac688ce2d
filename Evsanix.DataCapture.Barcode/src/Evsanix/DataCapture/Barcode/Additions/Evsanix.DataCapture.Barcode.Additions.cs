using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;
using Java.Util;
using Evsanix.DataCapture.Barcode.Data;

namespace Evsanix.DataCapture.Barcode.Additions
{
    /// <summary>
    /// Converts between the Checksum flags and the Java EnumSet of checksum constants, one constant
    /// per flag, named as the flag in upper case.
    /// </summary>
    public static class ChecksumExtensions
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/data/Checksum", typeof(Checksum));

        /// <summary>
        /// Reads the static field named as the flag in upper case: flag X reads
        /// "X.Lcom/evsanix/datacapture/barcode/data/Checksum;". Renaming a flag breaks this lookup.
        /// </summary>
        private static Java.Lang.Object Constant(Checksum flag) =>
            Java.Lang.Object.GetObject<Java.Lang.Object>(
                _members.StaticFields.GetObjectValue(flag.ToString().ToUpperInvariant() + ".Lcom/evsanix/datacapture/barcode/data/Checksum;").Handle,
                JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// None is left out because it has no Java constant. An empty set maps back to None through
        /// the Aggregate seed.
        /// </summary>
        private static Checksum[] Flags => Enum.GetValues(typeof(Checksum)).Cast<Checksum>().Where(f => f != Checksum.None).ToArray();

        public static Checksum GetChecksum(this EnumSet set)
        {
            // DoNotTransfer leaves the caller's reference to set with the caller.
            var constants = JavaSet<Java.Lang.Object>.FromJniHandle(set.Handle, JniHandleOwnership.DoNotTransfer);
            return Flags.Where(f => constants.Any(c => c.Handle == Constant(f).Handle)).Aggregate(Checksum.None, (all, f) => all | f);
        }

        public static EnumSet GetEnumSet(this Checksum checksum) =>
            Java.Lang.Object.GetObject<EnumSet>(
                JavaSet<Java.Lang.Object>.ToLocalJniHandle(Flags.Where(f => checksum.HasFlag(f)).Select(Constant).ToList()),
                JniHandleOwnership.TransferLocalRef);
    }
}
