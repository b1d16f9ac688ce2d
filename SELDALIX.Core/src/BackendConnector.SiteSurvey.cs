/*
 * Posts a site survey for an area to the dashboard host and reduces the outcome to a string: "Ok"
 * for an accepted response, the exception's message if the request throws, and an empty string
 * otherwise.
 */
using System;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        public delegate void SynchronizationStatusEventHandler(SyncProgressEventData result);

        public async Task<string> UploadSiteSurvey(String areaId, dynamic request)
        {
            Util.Log.Debug(TAG, ".UploadSiteSurvey");
            try
            {
                // For example, areaId "42" gives DashboardDataHost + "/areas/42/surveys".
                string url = DashboardDataHost + "/areas/" + areaId + "/surveys";
                HTTPResponse response = await ExecuteRequest(url, request.ToString(Formatting.None), "POST");
                if (response != null && IsRespOK(response.StatusCode))
                {
                    return "Ok";
                }
            }
            catch (Exception ex)
            {
                Util.Log.Debug(TAG, ".UploadSiteSurvey Exception :: " + ex.Message);
                return ex.Message;
            }
            // Reached when the response is null or its status is not OK, so callers cannot tell
            // those two cases apart.
            return string.Empty;
        }
    }
}
