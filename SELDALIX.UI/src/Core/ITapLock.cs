/*
 * Lets a type expose a TapLock whose Locked flag callers read and set.
 */
namespace SELDALIX.UI.Core
{
    public interface ITapLock
    {
        TapLock TapLockVar { get; set; }
    }

    public struct TapLock
    {
        public bool Locked;
    }
}
