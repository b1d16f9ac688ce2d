/*
 * A content view that keeps the radius and color string it was built with, plus a public monitored
 * location field.
 */
using SELDALIX.Core.Model.Monitor;
using SELDALIX.UI.Helpers;
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{
    public partial class HeatMapIndicator : ContentView
    {
        private float _radius = 0;
        private string _color = "";
        public MonitoredLocation location;

        public HeatMapIndicator(float r, string c)
        {
            InitializeComponent();
            _radius = r;
            _color = c;
        }
    }
}
