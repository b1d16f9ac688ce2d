/*
 * Looks up the device being replaced from the scanned SensorId. It keeps the result in
 * AssetToReplace or GatewayToReplace for later steps and returns 0 on success.
 */
using System;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    public class ReplaceAssetViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "ReplaceAssetViewModel";

        /// <summary>
        /// Asset found by the scanned SensorId, currently being replaced
        /// </summary>
        public Asset AssetToReplace { get; set; }

        /// <summary>
        /// Gateway found by the scanned SensorId, currently being replaced
        /// </summary>
        public Gateway GatewayToReplace { get; set; }

        /// <summary>
        /// Returns 1 when no gateway matches and 0 otherwise. GatewayToReplace is set to the lookup
        /// result either way, null included.
        /// </summary>
        public int ValidateFSNId()
        {
            GatewayToReplace = Repository.Instance.GetGatewayByGatewayId(SensorId);
            if (GatewayToReplace == null)
            {
                return 1;
            }
            return 0;
        }

        public int ValidateSensorId()
        {
            Log.Debug(TAG, "Validating SensorID: " + SensorId);
            if (String.IsNullOrEmpty(SensorId))
            {
                //Empty SensorId
                return 1;
            }

            // An empty id returns 1 before this line and leaves AssetToReplace as it was.
            // Repository exceptions are not caught here.
            AssetToReplace = Repository.Instance.GetAssetBySensorId(SensorId);
            if (AssetToReplace == null)
            {
                Log.Debug(TAG, "Validating SensorID: " + SensorId + " - No Asset in DB");
                return 2;
            }

            return 0;
        }
    }
}
