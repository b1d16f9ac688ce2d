/*
 * Builds a JSON body from an AreaToSend and the floor plan file name, then POSTs it to the areas
 * endpoint of the parent customer under CustomerMgmtDataHost. The raw response body is returned as
 * the new area's ID. An empty string is returned when no response arrives or IsRespOK rejects its
 * status code.
 */
using SELDALIX.Core.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace SELDALIX.Core
{
    /// <summary>
    /// Class for accessing SELDALIX Backend services 
    /// </summary>
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// API call to create an area for the customer in SELDALIX.
        /// On success, the value of the ID of the created area in SELDALIX is returned.
        /// </summary>
        /// <param name="areaToSend">A <see cref="T:SELDALIX.Core.Model.AreaToSend"/></param>
        /// <param name="floorPlanFileName">The filename of any file currently being uploaded.</param>
        public async Task<string> CreateArea(AreaToSend areaToSend, string floorPlanFileName)
        {
            Util.Log.Debug(TAG, ".CreateArea");

            // Assigning properties on a dynamic JObject creates JSON keys, so name and areaType
            // are always sent.
            dynamic SELDALIXCreateAreaPostBody = new JObject();
            SELDALIXCreateAreaPostBody.name = areaToSend.Name;
            SELDALIXCreateAreaPostBody.areaType = areaToSend.Type;

            // The address is sent only when all five required fields are non-empty; one missing
            // field drops the whole address object, while address2 stays optional.
            if (!string.IsNullOrEmpty(areaToSend.City)
                && !string.IsNullOrEmpty(areaToSend.State)
                && !string.IsNullOrEmpty(areaToSend.ZipCode)
                && !string.IsNullOrEmpty(areaToSend.Country)
                && !string.IsNullOrEmpty(areaToSend.Address1))
            {
                dynamic address = new JObject();
                address.city = areaToSend.City;
                address.state = areaToSend.State;
                address.zipCode = areaToSend.ZipCode;
                address.country = areaToSend.Country;
                address.address1 = areaToSend.Address1;
                if (!string.IsNullOrEmpty(areaToSend.Address2))
                {
                    address.address2 = areaToSend.Address2;
                }
                SELDALIXCreateAreaPostBody.address = address;
            }
            SELDALIXCreateAreaPostBody.floorPlanFileName = floorPlanFileName;

            Util.Log.Debug(TAG, ".CreateCustomerArea " + SELDALIXCreateAreaPostBody.ToString());
            // For example, a ParentId of "42" yields host + "/customers/42/areas".
            string url = this.CustomerMgmtDataHost + "/customers/" + areaToSend.ParentId + "/areas";

            HTTPResponse response = null;
            try
            {
                // Formatting.None sends compact JSON, unlike the indented text logged above.
                response = await this.ExecuteRequest(url, SELDALIXCreateAreaPostBody.ToString(Formatting.None), "POST");
            }
            catch (BackendException be)
            {
                // The new exception carries only the message, not the caught exception's stack
                // trace.
                throw new BackendException(be.Message);
            }

            if (response != null)
            {
                if (this.IsRespOK(response.StatusCode))
                {
                    Util.Log.Debug(TAG, ".UploadFloorPlan FloorPlan Id :: " + response.Content);
                    // The body is passed back unparsed as the area ID.
                    string locationId = response.Content;
                    return locationId;
                }
            }

            // An empty string signals failure, so callers must check for it.
            return "";
        }
    }
}
