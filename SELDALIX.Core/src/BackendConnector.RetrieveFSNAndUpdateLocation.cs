/*
 * Sends two kinds of location data to backend hosts. One POSTs a device's gateway id and
 * coordinates to the customer-management data host to retrieve an FSN. The other PUTs new GPS
 * coordinates for a monitored location to the dashboard data host. Both build a compact JSON body
 * from a dynamic JObject, send it through ExecuteRequest, and check the status with IsRespOK, but
 * they report the outcome differently.
 */
using System;
using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using TimeZoneConverter;
using System.Security.Cryptography;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using Xamarin.Forms;

namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// Returns 0 only when a non-null response has an OK status; anything else, including a
        /// caught exception, gives -1.
        /// </summary>
        public async Task<int> RetrieveFSN(Model.DeviceInstallationDetails device)
        {
            Util.Log.Debug(TAG, ".RetrieveFSN");

            // Every call waits one second before sending, so this method never completes faster
            // than that.
            await Task.Delay(1000);

            try
            {
                dynamic payload = new JObject();
                payload.gatewayId = device.Gateway.GatewayId;
                payload.lat = device.Latitude;
                payload.lng = device.Longitude;

                // Note: all installation FSN retrieval uses the Data Host
                var url = $"{this.CustomerMgmtDataHost}/fsn/retrieve";

                // Formatting.None serialises the body without indentation or line breaks.
                HTTPResponse response = await this.ExecuteRequest(url, payload.ToString(Newtonsoft.Json.Formatting.None), "POST");

                if (response != null && this.IsRespOK(response.StatusCode))
                    return 0;
            }
            catch (BackendException aex)
            {
                Util.Log.Debug(TAG, ".RetrieveFSN BackendException :: " + aex.Message);
            }
            catch (Exception aex)
            {
                Util.Log.Debug(TAG, ".RetrieveFSN Exception :: " + aex.Message);
            }

            // Exceptions are only logged, so callers cannot tell a thrown error from a non-OK
            // response.
            return -1;
        }

        /// <summary>
        /// Returns "Ok" on success, the exception message if one is caught, or an empty string
        /// otherwise.
        /// </summary>
        public async Task<string> UpdateMonitorLocation(double lat, double lng, string areaId, string monitoredLocationId)
        {
            Util.Log.Debug(TAG, ".UpdateMonitorLocation");
            try
            {
                dynamic payload = new JObject();
                payload.lat = lat;
                payload.lng = lng;

                var url = $"{this.DashboardDataHost}/areas/{areaId}/monitoredlocations/{monitoredLocationId}/gpslocation";

                HTTPResponse response = await this.ExecuteRequest(url, payload.ToString(Newtonsoft.Json.Formatting.None), "PUT");

                if (response != null && this.IsRespOK(response.StatusCode))
                    return "Ok";
            }
            catch (BackendException aex)
            {
                Util.Log.Debug(TAG, ".UpdateMonitorLocation BackendException :: " + aex.Message);
                return aex.Message;
            }
            catch (Exception aex)
            {
                Util.Log.Debug(TAG, ".UpdateMonitorLocation Exception :: " + aex.Message);
                return aex.Message;
            }

            // Reached when the request finished without throwing but the response was null or its
            // status was not OK.
            return string.Empty;
        }
    }
}
