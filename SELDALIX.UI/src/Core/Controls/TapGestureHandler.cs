using System.Threading.Tasks;

namespace SELDALIX.UI.Core.Controls
{
    /// <summary>
    /// One tap at a time: TryLock succeeds only while no other tap holds the lock, TryUnlock frees
    /// it.
    /// </summary>
    public static class TapGestureHandler
    {
        private static bool locked;

        public static Task<bool> TryLock(object sender)
        {
            if (locked)
                return Task.FromResult(false);
            locked = true;
            return Task.FromResult(true);
        }

        public static Task TryUnlock(object sender)
        {
            locked = false;
            return Task.CompletedTask;
        }
    }
}
