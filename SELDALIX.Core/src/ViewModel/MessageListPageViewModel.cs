using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using SELDALIX.Core.Common;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The messages a device sent. AllMessages holds what was loaded; Messages is what the list
    /// shows, which the page narrows down.
    /// </summary>
    public class MessageListPageViewModel : BaseViewModel
    {
        static readonly string TAG = "MessageListPageViewModel";
        readonly Asset _asset;

        public MessageListPageViewModel(Asset asset)
        {
            _asset = asset;
        }

        public List<MonitoredLocationMessage> AllMessages { get; private set; }

        CustomObservableCollection<MonitoredLocationMessage> _messages;
        public CustomObservableCollection<MonitoredLocationMessage> Messages
        {
            get => _messages;
            set => SetProperty(ref _messages, value);
        }

        public Task GetDeviceMessages() => GetDeviceMessages(_asset.SensorId, null, null, null);

        /// <summary>
        /// Loads the device's messages, with their arrival time as a local date, keeping those
        /// that came through a gateway whose id contains gatewayId (ignoring case) between from
        /// and the end of the day to (each when set). A backend error leaves the lists empty.
        /// </summary>
        public async Task GetDeviceMessages(string deviceId, string gatewayId, DateTime? from, DateTime? to)
        {
            Log.Debug(TAG, ".GetDeviceMessages " + deviceId);
            var messages = new List<MonitoredLocationMessage>();
            try
            {
                messages = await FreshIOC.Container.Resolve<IBackendConnector>().GetDeviceMessages(false, deviceId);
            }
            catch (BackendException bex)
            {
                Log.Debug(TAG, ".GetDeviceMessages BackendException :: " + bex.Message);
            }
            foreach (var message in messages)
                message.Time_Of_Arrival_Dt = DateTime.TryParse(message.Time_Of_Arrival, CultureInfo.InvariantCulture, DateTimeStyles.None, out var time) ? time : (DateTime?)null;
            AllMessages = messages.Where(m => (from == null || m.Time_Of_Arrival_Dt >= from) && (to == null || m.Time_Of_Arrival_Dt < to.Value.Date.AddDays(1))
                && (string.IsNullOrWhiteSpace(gatewayId) || (m.Gateway_ID ?? "").IndexOf(gatewayId.Trim(), StringComparison.CurrentCultureIgnoreCase) > -1)).ToList();
            Messages = new CustomObservableCollection<MonitoredLocationMessage>(AllMessages);
        }
    }
}
