/*
 * Code-behind for a Frame subclass whose content is loaded from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Renderer
{
    public partial class GradientFrame2 : Frame
    {
        public GradientFrame2()
        {
            InitializeComponent();
        }
    }
}
