/*
 * Holds the sensor id and FSN flag passed in for a removal summary. The constructor writes the
 * fields directly, so SetProperty is not called at construction. IsFSN is private, so outside code
 * can read only SensorId.
 */
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    public class RemoveAssetSummaryViewModel : BaseViewModel
    {
        private string _SensorId;
        private bool _isFSN;

        public RemoveAssetSummaryViewModel(string SensorId, bool isFSN) : base()
        {
            _SensorId = SensorId;
            _isFSN = isFSN;
        }
        public string SensorId
        {
            get
            {
                return _SensorId;
            }
            set
            {
                SetProperty(ref _SensorId, value, "SensorId");
            }
        }
        private bool IsFSN
        {
            get
            {
                return _isFSN;
            }
            set
            {
                SetProperty(ref _isFSN, value, "IsFSN");
            }
        }
    }
}
