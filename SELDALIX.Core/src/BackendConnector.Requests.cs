using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;

namespace SELDALIX.Core
{
    /// <summary>
    /// The hosts, the transport and the read calls of the backend.
    /// </summary>
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// One HttpClient serves all instances and calls, so connections are reused; per-request
        /// values such as the token go on the request, not on the shared client.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        public event SynchronizationStatusEventHandler SynchronizationProgress;

        public SyncPageViewModel vm { get; set; }

        /// <summary>
        /// Set by the survey view models while flag RMS-3728 is "mock", and cleared after the call.
        /// </summary>
        public bool UseMockServer { get; set; }

        /// <summary>
        /// Each host is its *_CUSTOM_HOST setting when one is stored, else the one of the backend
        /// environment.
        /// </summary>
        string CustomerMgmtDataHost => Host(Configuration.CustomerMgmtCustomHost, "customermgmt");

        string DashboardDataHost => Host(Configuration.DashboardCustomHost, "dashboard");

        string UserMgmtEndPointHost => Host(Configuration.UserMgmtCustomHost, "usermanagement");

        string UserEndPointPath => "/SELDALIX/UserMgmt/token";

        string MobileAppUserDataPath => "/SELDALIX/mobileapp/areas";

        static string Host(string customHost, string service)
        {
            if (!string.IsNullOrEmpty(customHost))
                return customHost.TrimEnd('/');
            // Any environment other than Development and QA, including PROD, gets the production
            // host.
            switch (Native.Instance.Settings.GetBackendEnvironment())
            {
                case BackendEnvironment.Development:
                    return $"https://{service}-dev.example";
                case BackendEnvironment.QA:
                    return $"https://{service}-qa.example";
                default:
                    return $"https://{service}.example";
            }
        }

        /// <summary>
        /// Sends content as JSON with the stored token. A status outside 2xx is thrown as a
        /// BackendException carrying the status; a request that reaches no server is thrown with
        /// status 0.
        /// </summary>
        public Task<HTTPResponse> ExecuteRequest(string url, string content = null, string method = "POST")
        {
            // The method is upper-cased, so "get" and "GET" send the same request; null content
            // sends no body and no content type.
            return Send(new HttpMethod(method.ToUpperInvariant()), url, content == null ? null : new StringContent(content, Encoding.UTF8, "application/json"));
        }

        public Task<HTTPResponse> ExecuteFileRequest(string url, byte[] data)
        {
            // The bytes are sent as the raw body, with no JSON wrapping.
            return Send(HttpMethod.Post, url, new ByteArrayContent(data) { Headers = { ContentType = new MediaTypeHeaderValue("application/octet-stream") } });
        }

        async Task<HTTPResponse> Send(HttpMethod method, string url, HttpContent content)
        {
            Util.Log.Debug(TAG, $".ExecuteRequest {method} {url}");
            var request = new HttpRequestMessage(method, url) { Content = content };
            // Read on every request, so a newly stored token is used at once; an empty token sends
            // no Authorization header.
            var token = Configuration.AuthenticationToken;
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            HttpResponseMessage response;
            try
            {
                response = await client.SendAsync(request);
            }
            catch (HttpRequestException e)
            {
                // Only HttpRequestException is mapped to status 0; a client timeout surfaces as
                // TaskCanceledException and passes through unchanged.
                throw new BackendException(e.Message, e) { HTTPStatusCode = 0 };
            }
            // Read before the status check so that a failed call carries the server's error text
            // in the exception.
            var body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new BackendException(body) { HTTPStatusCode = (int)response.StatusCode };
            return new HTTPResponse { StatusCode = (int)response.StatusCode, Content = body };
        }

        async Task<T> Get<T>(string url)
        {
            var resp = await ExecuteRequest(url, null, "GET");
            // An empty body deserializes to null; the list getters below turn that into an empty
            // list.
            return JsonConvert.DeserializeObject<T>(resp.Content);
        }

        public async Task<AuthenticateResult> Login(AuthenticateRequest request)
        {
            Util.Log.Debug(TAG, ".Login");
            var resp = await ExecuteRequest(UserMgmtEndPointHost + "/SELDALIX/UserMgmt/authenticate", JsonConvert.SerializeObject(request), "POST");
            return JsonConvert.DeserializeObject<AuthenticateResult>(resp.Content);
        }

        public async Task<ForgotPasswordResult> ForgotPassword(ForgotPasswordRequest request)
        {
            Util.Log.Debug(TAG, ".ForgotPassword");
            var resp = await ExecuteRequest(UserMgmtEndPointHost + "/SELDALIX/UserMgmt/forgotpassword", JsonConvert.SerializeObject(request), "POST");
            return JsonConvert.DeserializeObject<ForgotPasswordResult>(resp.Content);
        }

        public Task<IEnumerable<AreaFull>> GetAllAreas(string customerAreaId)
        {
            // Ids go into the path unescaped, so they must not contain '/', '?' or '#'.
            return Get<IEnumerable<AreaFull>>($"{CustomerMgmtDataHost}/customers/{customerAreaId}/areas");
        }

        public Task<AreaAddress> GetArea(string customerId, string areaId)
        {
            return Get<AreaAddress>($"{CustomerMgmtDataHost}/customers/{customerId}/areas/{areaId}");
        }

        public Task<IEnumerable<Specie>> GetSpecies()
        {
            return Get<IEnumerable<Specie>>(CustomerMgmtDataHost + "/v2/masterdata/species");
        }

        public async Task<List<MonitoredLocation>> GetMonitoredLocations(string areaId, string status)
        {
            // A null status is sent as "status=" with an empty value; the key is always present.
            var result = await Get<MonitoredLocations>($"{DashboardDataHost}/areas/{areaId}/monitoredlocations?status={Uri.EscapeDataString(status ?? "")}");
            return result?.monitoredLocation ?? new List<MonitoredLocation>();
        }

        public Task<HeatMapData> GetMonitoredLocationsHistoric(string areaId, DateTime? from, DateTime? to, string deviceVariant, string eventTypeValue, bool sinceLastServiceDate)
        {
            // Dates use the round-trip "O" format and are escaped, so the '+' of an offset
            // survives; a missing date sends an empty value. The bool goes as "True" or "False".
            return Get<HeatMapData>($"{DashboardDataHost}/areas/{areaId}/monitoredlocations/historic?from={Uri.EscapeDataString(from?.ToString("O") ?? "")}&to={Uri.EscapeDataString(to?.ToString("O") ?? "")}"
                + $"&deviceVariant={Uri.EscapeDataString(deviceVariant ?? "")}&eventType={Uri.EscapeDataString(eventTypeValue ?? "")}&sinceLastServiceDate={sinceLastServiceDate}");
        }

        public Task<MonitoredLocationDetails> GetMonitoredLocationDetails(string areaId, string monitoredLocationId)
        {
            return Get<MonitoredLocationDetails>($"{DashboardDataHost}/areas/{areaId}/monitoredlocations/{monitoredLocationId}");
        }

        public Task<List<GatewayInArea>> GetGateways(string areaId)
        {
            return Get<List<GatewayInArea>>($"{DashboardDataHost}/areas/{areaId}/gateways");
        }

        /// <summary>
        /// The device's messages, newest first; only the latest one when latest is true.
        /// </summary>
        public async Task<List<MonitoredLocationMessage>> GetDeviceMessages(bool latest, string sensorId)
        {
            // bool.ToString gives "True" or "False", so the query reads latest=True or
            // latest=False.
            var result = await Get<DeviceMessages>($"{DashboardDataHost}/v2/devices/{sensorId}/messages?latest={latest}");
            return result?.messages ?? new List<MonitoredLocationMessage>();
        }

        public Task<IEnumerable<SavedSurvey>> GetAreaSurveys(string areaId)
        {
            return Get<IEnumerable<SavedSurvey>>($"{DashboardDataHost}/areas/{areaId}/surveys");
        }

        public Task<List<MessageSurvey>> GetSurveyDetails(Survey survey)
        {
            // survey must not be null; its AreaId and Id form the path.
            return Get<List<MessageSurvey>>($"{DashboardDataHost}/areas/{survey.AreaId}/surveys/{survey.Id}");
        }
    }
}
