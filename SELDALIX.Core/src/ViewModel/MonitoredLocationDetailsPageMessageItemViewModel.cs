using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using SELDALIX.Core.Model.Monitor;
using TimeZoneConverter;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// One message row of a monitored location's details.
    /// </summary>
    public class MonitoredLocationDetailsPageMessageItemViewModel : BaseViewModel
    {
        static readonly string TAG = "MonitoredLocationDetailsPageMessageItemViewModel";
        readonly string _timeZoneId;
        readonly int _dstOffset;

        public MonitoredLocationDetailsPageMessageItemViewModel(MonitoredLocationMessage message, string timeZoneId, int dstOffset, string monitoredLocationId)
        {
            Message = message;
            _timeZoneId = timeZoneId;
            _dstOffset = dstOffset;
            MonitoredLocationId = monitoredLocationId;
        }

        public MonitoredLocationMessage Message { get; }

        public string MonitoredLocationId { get; }

        public string Device_ID => Message.Device_ID;

        public string Time_Of_Arrival_Str => Message.Time_Of_Arrival;

        /// <summary>
        /// The arrival time in the root area's zone; the DST offset (minutes) is added when no
        /// zone is known.
        /// </summary>
        public string Time_Of_Arrival_TimeZoned
        {
            get
            {
                if (!DateTime.TryParse(Message.Time_Of_Arrival, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var utc))
                    return Message.Time_Of_Arrival;
                var local = !string.IsNullOrEmpty(_timeZoneId) && TZConvert.TryGetTimeZoneInfo(_timeZoneId, out var zone)
                    ? TimeZoneInfo.ConvertTimeFromUtc(utc, zone)
                    : utc.AddMinutes(_dstOffset);
                return local.ToString("g");
            }
        }

        ICommand _actionCommand;
        public ICommand ActionCommand
        {
            get => _actionCommand;
            set => SetProperty(ref _actionCommand, value);
        }

        /// <summary>
        /// Marks the message as a false positive (or clears the mark) on the backend, and in the
        /// row once the backend accepted it.
        /// </summary>
        public async Task<string> MarkAs(string deviceId, string timeOfArrival, bool markAs, string monitoredLocationId)
        {
            Util.Log.Debug(TAG, ".MarkAs " + markAs);
            var result = await FreshMvvm.FreshIOC.Container.Resolve<IBackendConnector>().MarkAsFalsePositive(deviceId, timeOfArrival, markAs, monitoredLocationId);
            if (result == "Ok")
            {
                Message.False_Positive = markAs;
                RaisePropertyChanged(nameof(Message));
            }
            return result;
        }
    }
}
