/*
 * Guards tap handlers with a lock flag kept in the object's TapLockVar. AquireTapLock sets the
 * flag and returns true only when it was clear; ReleaseTapLock clears it.
 */
namespace SELDALIX.UI.Core
{
    public static class TapLockExtensions
    {
        public static bool AquireTapLock(this ITapLock obj)
        {
            var tapLock = obj.TapLockVar;
            if (!tapLock.Locked)
            {
                if (tapLock.Locked = true)
                {
                    // The updated value goes back through the TapLockVar setter so the next call
                    // sees the lock held.
                    obj.TapLockVar = tapLock;
                    return tapLock.Locked;
                }
            }
            return false;
        }

        public static void ReleaseTapLock(this ITapLock obj)
        {
            var tapLock = obj.TapLockVar;
            tapLock.Locked = false;
            obj.TapLockVar = tapLock;
        }
    }
}
