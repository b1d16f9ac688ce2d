// Stand-in for Xamarin.Essentials, whose served build throws on this platform: only the camera
// permission the app asks for, granted.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus { Granted }

    public static class Permissions
    {
        public class Camera { }

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : new() => Task.FromResult(PermissionStatus.Granted);

        public static Task<PermissionStatus> RequestAsync<T>() where T : new() => Task.FromResult(PermissionStatus.Granted);
    }
}
