/*
 * Shows a sensor's messages, with a search by device, gateway and date and local filtering of the
 * loaded list. The constructor builds the view model from the asset, binds it and wires every
 * control. Search fetches messages through the view model behind a modal wait page. The date
 * pickers and the gateway box rerun Filter, which narrows vm.AllMessages into vm.Messages. The
 * scan buttons push a MessagesPage2 and get the scanned ID back through its ScannerSucceeded
 * event. Tapping a message opens a detail popup on tablets or toggles the row's detail card on
 * phones.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using System.Diagnostics;




using SELDALIX.Core.Util;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Common;
using SELDALIX.Core.Model;
using SELDALIX.UI.Core;
using SELDALIX.Core.ViewModel;
using ZXing.Net.Mobile.Forms;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Model.Monitor;
using System.Linq;
using System.Diagnostics.Tracing;

namespace SELDALIX.UI.Pages
{
    public partial class MessagesListPage2 : ContentPage
    {
        private static readonly string TAG = "MessagesListPage2";

        /// <summary>
        /// View model used by every handler here: search refills it, and Filter reads its
        /// AllMessages and replaces its Messages.
        /// </summary>
        MessageListPageViewModel vm;
        public bool appeared;

        public MessagesListPage2 (Asset asset)
		{
		    Log.Debug(TAG, ".ctor for sensorID = " + asset.SensorId);
			Title = Resx.AppResources.DEVICE_MESSAGES;

            InitializeComponent ();

            vm = new MessageListPageViewModel(asset);
            BindingContext = vm;

            this.btnScanDevice.Clicked += (s,e) =>
            {
                // Each tap creates a new scan page; when it confirms,
                // Page_ScannerDeviceIdSucceeded copies the scanned ID into the device box.
                MessagesPage2 scanPage = new MessagesPage2();
                scanPage.ScannerSucceeded -= Page_ScannerDeviceIdSucceeded;
                scanPage.ScannerSucceeded += Page_ScannerDeviceIdSucceeded;
                Navigation.PushAsync(scanPage);
            };
            this.btnScanGateway.Clicked += (s, e) =>
            {
                // Same flow for the gateway box; setting txtGateway.Text raises TextChanged, so a
                // scanned gateway also reruns Filter.
                MessagesPage2 scanPage = new MessagesPage2();
                scanPage.ScannerSucceeded -= Page_ScannerGatewayIdSucceeded;
                scanPage.ScannerSucceeded += Page_ScannerGatewayIdSucceeded;
                Navigation.PushAsync(scanPage);
            };
            this.btnSearch.Clicked += BtnSearch_Clicked;
            dtFrom.PropertyChanged += (s, e) => {
                // Reacts only to changes of the nullable date itself, so both picking and clearing
                // a date refilter and other property changes are ignored.
                if(e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName)
                Filter();
            };
            dtTo.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName)
                    Filter();
            };
            this.txtGateway.TextChanged += (s, e) =>
            {
                Filter();
            }
            ;
            // Add event lists to show popup

            lstMsgs.ItemTapped += async (sender, e) =>
            {
                // if tablet then show popup
                if (Device.Idiom == TargetIdiom.Tablet && e.Item != null) // just to be safe.
                {
                    MonitoredLocationMessage selected = e.Item as MonitoredLocationMessage;
                    
                    var msgPop = new MessagesDetailsPage(selected);
                                       
                    // Measures the detail page against the parent's current size each time a
                    // constraint is evaluated, so the popup height follows its content.
                    Func<RelativeLayout, double> getLoadV = (parent) => msgPop.Measure(parent.Width, parent.Height).Request.Height;

                        // X always comes out as 10 and the width is the parent width minus 20,
                        // leaving 10 units each side; Y centres the box vertically, so an 800 by
                        // 1000 parent with a measured height of 300 puts it at (10, 350) and 780
                        // wide.
                        this.popMessage.ShowPopup(msgPop,
                        Constraint.RelativeToParent(parent => (parent.Width / 2) - ((parent.Width - 20) / 2)),
                        Constraint.RelativeToParent(parent => parent.Height / 2 - getLoadV(parent) / 2),
                        Constraint.RelativeToParent(parent => parent.Width - 20),
                        Constraint.RelativeToParent(parent => getLoadV(parent)));
                }
                // if on phone then show detail card
                if (Device.Idiom == TargetIdiom.Phone && e.Item != null)
                {
                    MonitoredLocationMessage selected = e.Item as MonitoredLocationMessage;
                    // Flips the detail card open or closed, then passes the item to
                    // ReportItemChange on the bound collection so the row reflects the new state.
                    selected.IsChildrenVisible = !selected.IsChildrenVisible;
                    vm.Messages.ReportItemChange(selected);
                }
                ((ListView)sender).SelectedItem = null;   // de-select the row.
            };
        }

        /// <summary>
        /// Copies any set dates into nullable locals, where an empty picker stays null and means no
        /// bound. It then shows a modal wait page, awaits the view model's fetch with the device
        /// text, gateway text and range, and removes the wait page without animation.
        /// </summary>
        private async void BtnSearch_Clicked(object sender, EventArgs e)
        {
            DateTime? from = null;
            DateTime? to = null;
            if(dtFrom.NullableDate != null)
            {
                if(dtFrom.NullableDate != null)
                {
                    from = (DateTime)dtFrom.NullableDate;
                }
            }
            if (dtTo.NullableDate != null)
            {
                if (dtTo.NullableDate != null)
                {
                    to = (DateTime)dtTo.NullableDate;
                }
            }
            var waitPage = new PleaseWaitPage();
            await Navigation.PushModalAsync(waitPage);

            await vm.GetDeviceMessages(txtDevice.Text, txtGateway.Text, from, to);
            await Navigation.PopModalAsync(false);
        }

        private void Page_ScannerDeviceIdSucceeded(object sender, ScanDeviceIdEventArgs e)
        {
            // A null event argument sets the box to null, leaving it empty.
            txtDevice.Text = e?.DeviceId;
        }
        private void Page_ScannerGatewayIdSucceeded(object sender, ScanDeviceIdEventArgs e)
        {
            txtGateway.Text = e?.DeviceId;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        /// <summary>
        /// Narrows the already loaded AllMessages instead of fetching again; when AllMessages is
        /// null or empty nothing happens and Messages keeps its current items.
        /// </summary>
        public void Filter()
        {
            IEnumerable<MonitoredLocationMessage> results = null;

            if (vm.AllMessages != null && vm.AllMessages.Count > 0)
            {
                results = vm.AllMessages;
                if (dtFrom.NullableDate != null)
                {
                    if (dtFrom.NullableDate != null)
                    {
                        // Both ends of the range are inclusive: the TO date counts to its end.
                        results = results.Where(x => x.Time_Of_Arrival_Dt >= dtFrom.NullableDate.Value);
                    }
                }
                if (dtTo.NullableDate != null)
                {
                    if (dtTo.NullableDate != null)
                    {
                        // Compares against midnight after the TO day: with TO set to 5 March,
                        // arrivals up to 23:59:59 on 5 March are kept and one at 6 March 00:00 is
                        // dropped.
                        results = results.Where(x => x.Time_Of_Arrival_Dt < dtTo.NullableDate.Value.Date.AddDays(1));
                    }
                }
                if (!string.IsNullOrEmpty(txtGateway.Text))
                {
                    // Case-insensitive substring match on the trimmed text; text of only spaces
                    // trims to empty, IndexOf finds that at 0, and every message passes.
                    results = results.Where(x => x.Gateway_ID.IndexOf(txtGateway.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) > -1);
                }
                // Assigns a new collection rather than editing the old one, so the list shows
                // exactly the filtered set.
                vm.Messages = new CustomObservableCollection<MonitoredLocationMessage>(results);
            }
        }
        // Add event lists to show popup
        void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // Shows the same centred detail popup as the tablet tap, with no idiom check, and
            // takes the message from the tap gesture's parameter; a null parameter does nothing.
            if (((TappedEventArgs)args).Parameter != null)
            {
                MonitoredLocationMessage selected = ((TappedEventArgs)args).Parameter as MonitoredLocationMessage;

                var msgPop = new MessagesDetailsPage(selected);

                Func<RelativeLayout, double> getLoadV = (parent) => msgPop.Measure(parent.Width, parent.Height).Request.Height;

                this.popMessage.ShowPopup(msgPop,
                Constraint.RelativeToParent(parent => (parent.Width / 2) - ((parent.Width - 20) / 2)),
                Constraint.RelativeToParent(parent => parent.Height / 2 - getLoadV(parent) / 2),
                Constraint.RelativeToParent(parent => parent.Width - 20),
                Constraint.RelativeToParent(parent => getLoadV(parent)));
            }
        }
    }
}
