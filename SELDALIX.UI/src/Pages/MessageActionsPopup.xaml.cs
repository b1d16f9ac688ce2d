/*
 * Displays a popup view titled with the label of the action passed to its constructor, and
 * declares a Close event that consumers can subscribe to.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Newtonsoft.Json;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    public partial class MessageActionsPopup : ContentView
    {
        public event EventHandler<EventArgs> Close;

        public MessageActionsPopup(action action)
        {
            InitializeComponent();
            lblTitle.Text = action.label;
        }
    }
}
