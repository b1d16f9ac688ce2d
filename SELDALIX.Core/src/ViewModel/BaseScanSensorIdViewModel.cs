namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// What a sensor id scanner page reads and writes; the scanning lives in the page.
    /// </summary>
    public class BaseScanSensorIdViewModel : BaseViewModel
    {
        /// <summary>
        /// Result codes as int constants 0 to 3; nothing here limits a result to these values.
        /// </summary>
        public const int ScanGuidResult_Normal = 0;
        public const int ScanGuidResult_EmptybarCode = 1;
        public const int ScanGuidResult_InvalidFormat = 2;
        public const int ScanGuidResult_Failed = 3;

        /// <summary>
        /// A plain field, so setting it raises no PropertyChanged.
        /// </summary>
        public bool isGateway;

        /// <summary>
        /// Starts as an empty string, while GatewayId starts as null.
        /// </summary>
        string _sensorId = string.Empty;
        public string SensorId
        {
            get => _sensorId;
            set => SetProperty(ref _sensorId, value);
        }

        string _gatewayId;
        public string GatewayId
        {
            get => _gatewayId;
            set => SetProperty(ref _gatewayId, value);
        }

        string _errorMessageText;
        public string ErrorMessageText
        {
            get => _errorMessageText;
            set => SetProperty(ref _errorMessageText, value);
        }

        public BaseScanSensorIdViewModel() : base()
        {
        }
    }
}
