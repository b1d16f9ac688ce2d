/*
 * Page base with StartColor and EndColor properties. Its constructor enables the iOS safe area and
 * sets the background from the application resource "GarsalixBlueShade", which must exist or the
 * lookup throws.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace SELDALIX.UI.Renderer
{
    public class GradientContentPage : BasePage
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }


        public GradientContentPage()
        {
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["GarsalixBlueShade"];
        }
    }
}
