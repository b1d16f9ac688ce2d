using System.Collections.Generic;
using System.Threading.Tasks;
using SELDALIX.Core.Model;

namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// The open issues of the user's customers, one per monitored location or gateway.
        /// Backend exceptions reach the caller.
        /// </summary>
        public async Task<List<Issue>> GetOpenIssues()
        {
            Util.Log.Debug(TAG, ".GetOpenIssues");
            return await Get<List<Issue>>(DashboardDataHost + "/issues?status=open") ?? new List<Issue>();
        }

        /// <summary>
        /// Asks the service desk for a ticket on an issue, named by its monitored location (or
        /// gateway) id. True only when the backend created it (201); a backend error gives false.
        /// </summary>
        public async Task<bool> CreateServiceDeskTicket(string issueId)
        {
            Util.Log.Debug(TAG, ".CreateServiceDeskTicket " + issueId);
            try
            {
                HTTPResponse response = await ExecuteRequest(DashboardDataHost + "/issues/" + issueId + "/servicedeskticket", null, "POST");
                return response.StatusCode == 201;
            }
            catch (BackendException bex)
            {
                Util.Log.Debug(TAG, ".CreateServiceDeskTicket BackendException :: " + bex.Message);
                return false;
            }
        }
    }
}
