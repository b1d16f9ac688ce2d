/*
 * Fills a popup with details for either a monitored location or a gateway, showing that one's
 * frame and hiding the other. A location gets a status icon from an embedded image resource, its
 * name, sensor ID, variant and, in heatmap mode, an event count; its Messages button raises
 * ShowMessages with the location. A gateway gets its ID, online state and last message time.
 */
using SELDALIX.Core.Model.Monitor;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitorDetailsPopup : ContentView
    {
        public event EventHandler<MonitorSelectedEventArgs> ShowMessages;

        public MonitorDetailsPopup(MonitoredLocation location, GatewayInArea gateway, bool heatmapmode = false)
        {
            InitializeComponent();

            if (location != null)
            {
                var imgSource = "";
                if (location.Active)
                {
                    // Active monitors pick an image whose resource name ends in their aggregated
                    // status; inactive ones share one image.
                    imgSource = $"monitor{location.AggregatedStatus}";
                }
                else
                {
                    imgSource = "monitorInactive";
                }
                imgStatus.Source = ImageSource.FromResource($"SELDALIX.UI.Images.{imgSource}.png");
                lblDetails.Text = $"Monitored Location: {location.Name}{Environment.NewLine}";
                lblDetails.Text += $"Sensor ID: {location.DeviceId}{Environment.NewLine}";
                lblDetails.Text += $"Device Variant: {location.DeviceVariant}{Environment.NewLine}";

                if (heatmapmode)
                {
                    lblDetails.Text += $"{location.EventType} Count: {location.AccumulatedCount}{Environment.NewLine}";
                }
                btnMessages.Clicked += (sender, e) => 
                { 
                    // Disabled on click so repeated taps do not raise ShowMessages again; nothing
                    // here turns it back on.
                    btnMessages.IsEnabled = false;
                    if (ShowMessages != null)
                    {
                        ShowMessages(this, new MonitorSelectedEventArgs { location = location }) ;
                    }
                };
                frmMonitor.IsVisible = true;
                frmGateway.IsVisible = false;
            }

            // Runs after the location block, so when both are given the gateway frame is the one
            // left visible.
            if (gateway != null)
            {
                var currentStatus = gateway.connected ? "Online" : "Offline";
                // A null or empty timestamp is shown as "N/A".
                var lastmessage = string.IsNullOrEmpty(gateway.lastMessageTimestamp) ? "N/A" : gateway.lastMessageTimestamp;
                lblDetailsGtwy.Text = $"Gateway ID: {gateway.gatewayId}{Environment.NewLine}";
                lblDetailsGtwy.Text += $"Current status: {currentStatus}{Environment.NewLine}";
                lblDetailsGtwy.Text += $"Last Message Received on: {lastmessage}{Environment.NewLine}";
                frmMonitor.IsVisible = false;
                frmGateway.IsVisible = true;
            }
        }
    }
}
