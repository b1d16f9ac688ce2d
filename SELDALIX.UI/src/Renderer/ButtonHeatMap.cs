/*
 * Declares a Xamarin.Forms Button subclass with an empty constructor and no added members.
 */
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    public class ButtonHeatMap : Button
    {
        public ButtonHeatMap()
        {
        }
    }
}
