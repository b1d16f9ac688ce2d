/*
 * Checks a scanned id before a removal, either as an asset's sensor id or as a gateway id, and
 * reports the outcome as an integer code.
 */
using System;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    public class RemoveAssetPageViewModel : BaseScanSensorIdViewModel
    {
        static readonly string TAG = "RemoveAssetPageViewModel";

        /// <summary>
        /// Returns 0 when an asset has this sensor id, 1 when the id is empty, and 2 when no asset
        /// is found or the lookup throws.
        /// </summary>
        public int ValidateSensorId()
        {
            Log.Debug(TAG, "Validating SensorID: " + SensorId);
            if (String.IsNullOrEmpty(SensorId))
            {
                //Empty SensorId
                return 1;
            }

            try
            {
                if (Repository.Instance.GetAssetBySensorId(SensorId) == null)
                {
                    Log.Debug(TAG, "Validating SensorID: " + SensorId + " - No Asset in DB");
                    return 2;
                }

                return 0;
            }
            catch (Exception e)
            {
                Util.Log.Exception(TAG, "exception while Validating SensorID: " + SensorId + " - " + e.Message);
                return 2;
            }
                
        }

        /// <summary>
        /// Returns 0 for a gateway in an FSN area, 1 for an empty id or any exception, 2 when no
        /// gateway matches, and 3 when the owning area is not FSN. If GetArea returns null, reading
        /// IsFSN throws, so that case also ends as 1.
        /// </summary>
        public int ValidateFsnId()
        {
            Log.Debug(TAG, "Validating FSN ID:  " + SensorId);
            if (string.IsNullOrEmpty(SensorId))
            {
                //empty SensorId - notifies User
                return 1;
            }
            try
            {
                Model.Gateway gateway;
                if ((gateway = Repository.Instance.GetGatewayByGatewayId(SensorId)) == null)
                {
                    //No FSN found in DB
                    return 2;
                }

                if (!Repository.Instance.GetArea(gateway.OwningAreaId).IsFSN)
                {
                    return 3;
                }

                return 0;

            }
            catch (Exception e)
            {
                Util.Log.Exception(TAG, "Exception while validating FSN ID: " + SensorId + " - " + e.Message);
                return 1;
            }
        }
    }
}
