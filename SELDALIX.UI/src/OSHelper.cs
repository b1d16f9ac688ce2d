/*
 * Maps a base image name to the asset file name each platform expects.
 */
using Xamarin.Forms;

namespace SELDALIX.UI
{
    internal class OSHelper
    {
        internal static string AssetNameOnPlatform(string basefilename)
        {
            // The arguments are for iOS, Android and Windows in that order: "logo" becomes
            // "logo.png", "logo" and "Assets/logo.png".
            return Device.OnPlatform(
                basefilename + ".png",
                basefilename,
                "Assets/" + basefilename + ".png");
        }
    }
}
