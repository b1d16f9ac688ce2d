/*
 * Result types for sending assets and for syncing: a per-asset outcome, progress text, the overall
 * sync result and a token check request. Setting DeviceVariant on a per-asset result also looks up
 * the repository and fills in the device type and label.
 */
using System.Collections.Generic;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using Newtonsoft.Json;

namespace SELDALIX.Core.Model.Comm
{
    public class SendAssetResult
    {
        private string deviceVariant;

        /// <summary>
        /// Returns the object itself.
        /// </summary>
        public SendAssetResult Instance => this;

        public string ErrorMessage { get; set; }

        public List<BackendDataEvent> DataEvents { get; set; }

        public bool IsGateway { get; set; }
        public string MonitorId { get; set; }

        public Operation Operation { get; set; }
        public bool Pass { get; set; }
        public string SensorId { get; set; }
        public int StatusCode { get; set; }
        public string DeviceType { get; set;}
        /// <summary>
        /// Filled from the looked-up label when DeviceVariant is set. It can also be assigned
        /// directly.
        /// </summary>
        public string DeviceVariantStr { get; set; }

        public string DeviceVariant { 
            get => deviceVariant;
            set {
                deviceVariant = value;
                // Each assignment runs a repository lookup. When nothing matches, DeviceType and
                // DeviceVariantStr keep whatever values they held before.
                DeviceAssetType result = Repository.Instance.GetDeviceAssetType(value);
                if(result != null)
                {
                    DeviceType = result.DeviceType;
                    DeviceVariantStr = result.Label;
                }
            }
        }

        public bool MonitorReady { get; set; }
    }

    public class SyncProgressEventData
    {
        public string AssetsSendStatus { get; set; }
        public string GatewaySendStatus { get; set; }
        public string ProgressMessage { get; set; }
    }

    public class SyncResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }

        public int NumberOfCustomersReceived { get; set; }
        /// <summary>
        /// One entry for each asset result. SyncedAreas lists the areas that were covered.
        /// </summary>
        public List<SendAssetResult> DetailResults { get; set; }
        public List<string> SyncedAreas { get; set; }
    }

    public class VerifyTokenRequest
    {
        public string AuthenticationToken { get; set; }
    }
}
