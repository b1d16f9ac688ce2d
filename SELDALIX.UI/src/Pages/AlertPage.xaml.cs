/*
 * Page with no behaviour beyond logging its construction and loading its XAML layout.
 */
using SELDALIX.Core.Util;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    public partial class AlertPage : ContentPage
    {
        static readonly string TAG = "AlertPage";
        public AlertPage()
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
        }
    }

}
