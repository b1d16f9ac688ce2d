/*
 * Shows a monitored location message's DisplayString in lblMsgs; when that string is null or
 * empty, the label keeps its text from the XAML.
 */
using SELDALIX.Core.Model.Monitor;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    public partial class MessagesDetailsPage : ContentView
    {
        public MessagesDetailsPage(MonitoredLocationMessage message)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(message.DisplayString))
            {
                lblMsgs.Text = message.DisplayString;
            }
        }
    }
}
