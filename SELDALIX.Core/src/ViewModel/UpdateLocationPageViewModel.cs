using System;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// Holds the scanned sensor id of a device whose position is to be changed (or whose
    /// messages are to be shown) and checks it.
    /// </summary>
    public class UpdateLocationPageViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "UpdateLocationPageViewModel";

        public UpdateLocationPageViewModel() : base()
        {
            Log.Debug(TAG, ".ctor");
        }

        /// <summary>
        /// Returns 0 if an asset is stored for SensorId, 1 if SensorId is empty, 3 if the asset is
        /// only in the send queue, and 2 if it is nowhere or the lookup throws.
        /// </summary>
        public int ValidateSensorId()
        {
            Log.Debug(TAG, "Validating SensorID: " + SensorId);
            if (String.IsNullOrEmpty(SensorId))
                return 1;
            try
            {
                if (Repository.Instance.GetAssetBySensorId(SensorId) != null)
                    return 0;
                if (Repository.Instance.GetAssetToSendBySensorId(SensorId) != null)
                    return 3;
                return 2;
            }
            catch (Exception e)
            {
                Log.Exception(TAG, "exception while Validating SensorID: " + SensorId + " - " + e.Message);
                return 2;
            }
        }
    }
}
