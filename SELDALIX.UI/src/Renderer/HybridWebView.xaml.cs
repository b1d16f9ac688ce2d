/*
 * Code-behind for a ContentView whose child layout comes from its XAML through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Renderer
{
    public partial class HybridWebView : ContentView
    {
        public HybridWebView()
        {
            InitializeComponent();
        }
    }
}
