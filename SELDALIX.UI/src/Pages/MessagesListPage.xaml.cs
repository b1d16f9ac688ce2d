/*
 * Shows one asset's device messages in a list that the user can filter by arrival date range and
 * gateway text. The constructor binds a MessageListPageViewModel and wires the date pickers and
 * gateway box so that any change re-runs Filter. Filter rebuilds vm.Messages from vm.AllMessages.
 * The messages are loaded once, on first appearance, behind a modal wait page. Tapping a message
 * shows a centred detail popup on tablets and toggles inline details on phones.
 */
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using System.Linq;
using SELDALIX.UI.Renderer;
using SELDALIX.Core.Common;
using System;
using System.Collections.Generic;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Model;

namespace SELDALIX.UI.Pages
{
    public partial class MessagesListPage : ContentPage
    {
        /// <summary>
        /// Tag passed to the debug logger.
        /// </summary>
        private static readonly string TAG = "MessagesListPage";
        private MessageListPageViewModel vm;

        public MessagesListPage(Asset asset)
        {
            SELDALIX.Core.Util.Log.Debug(TAG, ".ctor for sensorID = " + asset.SensorId);
            Title = AppResources.DEVICE_MESSAGES;

            InitializeComponent();
            vm = new MessageListPageViewModel(asset);
            BindingContext = vm;
            // A null SensorId makes the constructor throw, so the page is never shown.
            if (asset.SensorId == null)
            {
                throw new System.ArgumentNullException("SensorId");
            }
            // Only changes to the nullable date re-filter; other property changes on the picker
            // are ignored.
            dtFrom.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName)
                {
                    Filter();
                }
            };
            dtTo.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName)
                {
                    Filter();
                }
            };
            // Re-filters on every keystroke.
            txtGateway.TextChanged += (s, e) => {
                Filter();
            };

            lstMsgs.ItemTapped += async (sender, e) =>
            {
                // On phone expand the message details - on tablet there is a pop up
                if (Device.Idiom == TargetIdiom.Tablet && e.Item != null)
                {
                    MonitoredLocationMessage sel = e.Item as MonitoredLocationMessage;
                    var msgPop = new MessagesDetailsPage(sel);
                    // Popup height comes from measuring the detail page at the parent's size, and
                    // it is recomputed each time a constraint is evaluated.
                    Func<RelativeLayout, double> getLoadH = parent => msgPop.Measure(parent.Width, parent.Height).Request.Height;
                    // For a parent 400 wide, x = 200 - 190 = 10 and width = 380, which leaves a
                    // 10-unit margin on each side; y centres the measured height vertically.
                    popMessage.ShowPopup(msgPop, Constraint.RelativeToParent(parent => (parent.Width / 2) - ((parent.Width - 20) / 2)), Constraint.RelativeToParent(parent => (parent.Height / 2) - (getLoadH(parent) / 2)), Constraint.RelativeToParent(parent => parent.Width - 20), Constraint.RelativeToParent(parent => getLoadH(parent)), closeOnTouch: true);
                }
                if (Device.Idiom == TargetIdiom.Phone && e.Item != null)
                {
                    MonitoredLocationMessage sel = e.Item as MonitoredLocationMessage;
                    sel.IsChildrenVisible = !sel.IsChildrenVisible;
                    // Notifies the collection so the list redraws the row with its toggled
                    // details.
                    this.vm.Messages.ReportItemChange(sel);
                }
                // clear the selection
                ((ListView)sender).SelectedItem = null;
            };
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // The flag limits loading to the first appearance, so returning to the page keeps the
            // current data.
            if (appeared == false)
            {
                appeared = true;
                var pleaseWait = new PleaseWaitPage();
                await Navigation.PushModalAsync(pleaseWait);
                await vm.GetDeviceMessages();
                // Removes the wait page without animation once the load has finished.
                await Navigation.PopModalAsync(false);
            }
        }
        public bool appeared = false;

        public void Filter()
        {

            // Builds a deferred query over AllMessages; when AllMessages is null or empty,
            // vm.Messages is left unchanged.
            IEnumerable<MonitoredLocationMessage> messages = null;

            if (vm.AllMessages != null && vm.AllMessages.Count > 0)
            {
                messages = vm.AllMessages;
                if (dtFrom.NullableDate != null)
                {
                    if (dtFrom.NullableDate != null)
                    {
                        // Inclusive lower bound on the full arrival timestamp.
                        messages = messages.Where(x => x.Time_Of_Arrival_Dt >= dtFrom.NullableDate);
                    }
                }
                if (dtTo.NullableDate != null)
                {
                    if (dtTo.NullableDate != null)
                    {
                        // Exclusive bound at midnight after the chosen day, so a To of 5 March
                        // 14:00 keeps everything before 6 March 00:00, i.e. the whole of 5 March.
                        messages = messages.Where(x => x.Time_Of_Arrival_Dt < dtTo.NullableDate.Value.Date.AddDays(1));
                    }
                }
                if (!string.IsNullOrEmpty(txtGateway.Text))
                {
                    // Case-insensitive substring match on the trimmed text; whitespace-only input
                    // trims to empty, which every ID contains, so nothing is dropped.
                    messages = messages.Where(x => x.Gateway_ID.IndexOf(txtGateway.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) > -1);
                }


                // Assigns a new collection rather than editing the old one, which materialises the
                // query.
                vm.Messages = new CustomObservableCollection<MonitoredLocationMessage>(messages);
            }

        }

        /// <summary>
        /// Opens the same centred detail popup for the message passed as the tap gesture's
        /// parameter.
        /// </summary>
        private void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            var msgObject = (((TappedEventArgs)args).Parameter);
            if (msgObject != null)
            {
                MonitoredLocationMessage sel = msgObject as MonitoredLocationMessage;
                var msgPop = new MessagesDetailsPage(sel);
                Func<RelativeLayout, double> getLoadH = parent => msgPop.Measure(parent.Width, parent.Height).Request.Height;
                popMessage.ShowPopup(msgPop, Constraint.RelativeToParent(parent => (parent.Width / 2) - ((parent.Width - 20) / 2)), Constraint.RelativeToParent(parent => (parent.Height / 2) - (getLoadH(parent) / 2)), Constraint.RelativeToParent(parent => parent.Width - 20), Constraint.RelativeToParent(parent => getLoadH(parent)), closeOnTouch: true);
            }
        }
    }
}
