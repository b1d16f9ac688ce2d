/*
 * Creates customer areas and toggles a device message's false-positive flag through backend
 * requests. CreateCustomerArea runs three requests in order: it uploads the floor plan, creates
 * the area with the returned image URL, then assigns the logged-in user as technician. It waits
 * one second between steps and stores the area locally only when every step succeeds.
 * MarkAsFalsePositive posts one flag and reports the outcome as a string.
 */
using SELDALIX.Core.Persistence;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using static SELDALIX.Core.Dependencies.Native;
using SELDALIX.Core.Util;


namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// Returns (true, "") on full success, (false, "") when a step yields an empty value or a
        /// non-OK response, and (false, message) on BackendException; any other exception
        /// propagates to the caller.
        /// </summary>
        public async Task<Tuple<bool, string>> CreateCustomerArea(AreaToSend areaToSend, string fileName)
        {
            Log.Debug(TAG, ".CreateCustomerArea");
            Instance.DeviceInfo.WriteLogError(TAG, ".CreateCustomerArea");
            try
            {

                var id = "";
                var imageUrl = await UploadFloorPlan(fileName);
                await Task.Delay(1000);
                // An empty image URL skips area creation, so id stays empty and the method ends in
                // the failure result.
                if (!string.IsNullOrEmpty(imageUrl))
                {
                    id = await CreateArea(areaToSend, imageUrl);
                }

                await Task.Delay(1000);

                if (!String.IsNullOrEmpty(id))
                {
                    dynamic userJson = new JObject();
                    userJson.userEmail = Configuration.LoggedInUser;

                    // For example, parent "p1" and new id "a7" give
                    // ".../customers/p1/areas/a7/assignedtechnicians".
                    string requestUri = CustomerMgmtDataHost + "/customers/" + areaToSend.ParentId + "/areas/" + id + "/assignedtechnicians";

                    HTTPResponse httpResponse = await ExecuteRequest(requestUri, userJson.ToString(Newtonsoft.Json.Formatting.None), "POST");
                    if (httpResponse != null && IsRespOK(httpResponse.StatusCode))
                    {
                        Area customerArea = new Area
                        {
                            Name = areaToSend.Name,
                            AreaType = areaToSend.Type,
                            Address = areaToSend.ToString(),
                            ParentAreaId = areaToSend.ParentId,
                            Id = id
                        };

                        // The area was already created on the backend, so if the assignment above
                        // fails, it exists there without a local row.
                        Repository.Instance.InsertArea(customerArea);
                        return new Tuple<bool, string>(true, "");
                    }
                }

                return new Tuple<bool, string>(false, "");
            }
            catch (BackendException ex)
            {
                Log.Debug(TAG, ".CreateCustomerArea BackendException :: " + ex.Message);
                Instance.DeviceInfo.WriteLogError(TAG, ".CreateCustomerArea BackendException :: " + string.Format("{0} ex: {1}", ex.Message, ex.InnerException));
                return new Tuple<bool, string>(false, ex.Message);
            }

        }

        /// <summary>
        /// The result is "Ok" on success, the exception message on any thrown error, and an empty
        /// string for a null or non-OK response.
        /// </summary>
        public async Task<string> MarkAsFalsePositive(string deviceId, string timeOfArrival, bool markAs, string monitoredLocationId)
        {
            Log.Debug(TAG, ".MarkAsFalsePositive");
            try
            {
                dynamic json = new JObject();
                json.deviceId = deviceId;
                // timeOfArrival is sent unchanged as the timestamp string.
                json.timestamp = timeOfArrival;
                json.falsePositive = markAs;

                var requestUri = DashboardDataHost + "/devicemessages/SELDALIX/v2/" + monitoredLocationId + "/MarkAsFalsePositive";

                HTTPResponse httpResponse = await ExecuteRequest(requestUri, json.ToString(Newtonsoft.Json.Formatting.None), "POST");

                if (httpResponse != null && IsRespOK(httpResponse.StatusCode))
                {
                    return "Ok";
                }
            }
            catch(BackendException be)
            {
                Log.Debug(TAG, ".MarkAsFalsePositive BackendException :: " + be.Message);
                return be.Message;
            }
            catch(Exception e)
            {
                Log.Debug(TAG, ".MarkAsFalsePositive Exception :: " + e.Message);
                return e.Message;
            }
            return string.Empty;
        }

        
    }
}
