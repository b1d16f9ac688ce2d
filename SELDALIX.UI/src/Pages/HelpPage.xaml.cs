/*
 * A help page whose content comes entirely from its XAML.
 */
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{
    public partial class HelpPage : ContentPage
    {
        public HelpPage()
        {
            InitializeComponent();
        }
    }
}
