/*
 * Frame holding a start colour and an end colour as plain properties, not bindable ones.
 */
using Xamarin.Forms;

namespace SELDALIX.UI.Renderer
{
    public class GradientFrame : Frame
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }
}
