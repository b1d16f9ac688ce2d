using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Shown modally while a backend call runs; the caller pops it when the call is done.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PleaseWaitPage : ContentPage
    {
        public PleaseWaitPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back is ignored, so the caller's pop closes this page and not the one below it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
