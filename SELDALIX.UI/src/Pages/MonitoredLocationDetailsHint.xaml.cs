/*
 * Shows a hint whose OK button raises Close, leaving it to the host to remove the view; nothing is
 * raised when no handler is attached.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitoredLocationDetailsHint : ContentView
    {
        public event EventHandler<EventArgs> Close;

        public MonitoredLocationDetailsHint()
        {
            InitializeComponent();

            btnOk.Clicked += (s, ea) =>
             {
                 if (Close != null)
                 {
                     Close(this, null);
                 }
             };
        }
    }
}
