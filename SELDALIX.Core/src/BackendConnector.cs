using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using static SELDALIX.Core.Model.Asset;

namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// Method to update the monitored location with a syncronous way using the devcloud API
        /// </summary>
        /// <param name="asset">The monitor asset to be sent</param>
        public async Task<string> UpdateMonitorLocationSync(AssetToSend asset)
        {
            string error = "";
            Util.Log.Debug(this, $".UpdateMonitorLocationSync Sending {asset}");
            string endpoint = "";

            endpoint = $"{CustomerMgmtDataHost}/customers/{asset.CustomerId}/areas/{asset.OwningAreaId}/v2/assets";
            HTTPResponse resp = null;
            try
            {
                resp = await ExecuteRequest(endpoint + "?json=true", ConvertDeviceToSendToJson(asset).ToString(Formatting.None), "POST");
            }
            catch (BackendException e)
            {
                error = e.Message;
            }
            // IsRespOK also accepts status 0. The returned string is "Ok", the exception message,
            // or "error".
            if (resp != null && IsRespOK(resp.StatusCode))
            {
                // Asset saved
                var definition = new { Status = false, FSN = 0 };
                var response = JsonConvert.DeserializeAnonymousType(resp?.Content, definition);

                // The queued item is removed and recorded as sent only after an OK response. On
                // failure it stays queued for the next sync.
                Repository.Instance.DeleteAssetToSend(asset);
                AssetSended assetSended = new AssetSended
                {
                    Id = asset.SensorId,
                    Active = true,
                    AreaId = asset.OwningAreaId,
                    Name = asset.MonitoredLocationName
                };
                Repository.Instance.InsertAsset(assetSended);
                error = "Ok";
            }
            else if (string.IsNullOrEmpty(error))
            {
                error = "error";
            }

            return error;
        }

        /// <summary>
        /// Method to update the monitored location using the devcloud API
        /// </summary>
        /// <param name="areaId">The area id</param>
        /// <param name="monitoredLocationId">The monitored location id</param>
        /// <param name="lat">The pin latitude</param>
        /// <param name="lng">The pin longitude</param>
        public async Task<string> UpdateMonitorLocation(string areaId, string monitoredLocationId, double lat, double lng)
        {
            Util.Log.Debug(this, $".UpdateMonitorLocation for {monitoredLocationId} [lat: {lat}, lng: {lng}]");
            string areaName = "";
            string concat = "?";
            // Only the exact value "2.0" selects the /v2 path. Any other value uses the 1.0 form
            // of the URL.
            if (Configuration.CustomerMgmtVersion == "2.0") { //necessary to keep backwards-compatible with 1.0
                areaName = "/v2";
                concat = "&";
            }
            string endpoint = $"{CustomerMgmtDataHost}/customers/{Configuration.CustomerEmail}/areas/{areaId}{areaName}/MonitoredLocations/{monitoredLocationId}{concat}longitude={lng.ToString(System.Globalization.CultureInfo.InvariantCulture)}&latitude={lat.ToString(System.Globalization.CultureInfo.InvariantCulture)}&locationType=LatLng";
            string error = "";
            try
            {
                HTTPResponse resp = await ExecuteRequest(endpoint);
                // Only 201 counts as success here, unlike the IsRespOK check used elsewhere.
                error = resp?.StatusCode == 201
                    ? "Ok"
                    : "The system failed to update your monitor location. Try again in a few moments or contact support";
            }
            catch (BackendException e)
            {
                // A 403 gets its own permission message. Every other backend failure shares the
                // generic message.
                if (e.HTTPStatusCode == (int)HttpStatusCode.Forbidden)
                {
                    error = "You don't have enought permission to update monitor locations";
                }
                else
                {
                    error = "The system failed to update your monitor location. Try again in a few moments or contact backend support";
                }
            }

            return error;
        }

#if STALE_COPIES // older copies of MarkAsFalsePositive, RedeployFSN and RetrieveFSN; BackendConnector.CustomerAreaAndFalsePositive/.RedeployFSN/.RetrieveFSNAndUpdateLocation.cs hold the ones in use
        public async Task<String> MarkAsFalsePositive(string deviceId, string timeOfArrival, bool markAs, string monitoredLocationId)
        {
            string fspath = $"{CustomerMgmtDataHost}/customers/{Configuration.CustomerEmail}/areas/falsepositivedata/v2/users/{Configuration.LoginEmail}/devices/{deviceId}/tourdate/{timeOfArrival}/isFalsePositive/{markAs}?monitoredLocationId={monitoredLocationId}";
            string error = "";
            HTTPResponse resp = null;
            try
            {
                resp = await ExecuteRequest(fspath);
            }
            catch (BackendException e)
            {
                error = e.Message;
            }
            if (resp != null && IsRespOK(resp.StatusCode))
            {
                Util.Log.Debug(this, $"MarkAsFP OK resp:{resp.Content}");
                error = "Ok";
            }

            // An empty string means the request completed without an exception but with a non-OK
            // status. "Ok" means success, and anything else is the backend error message.
            return error;
        }

        public async Task<String> RedeployFSN(DeviceInstallationDetails device)
        {
            string fsnPath = $"{CustomerMgmtDataHost}/customers/{Configuration.CustomerEmail}/areas/{device.AreaId}/v2/assets";
            string eToken = App.AuthenticationInfo.AuthenticationToken;
            string error = "";
            try
            {
                string content = "{\"deviceId\":\"" + device.DeviceId + "\"," +
                    "\"comment\":\"\"," +
                    "\"locationLatitude\":\"" + device.CoorLatitude + "\"," +
                    "\"locationLongitude\":\"" + device.CoorLongitude + "\"," +
                    "\"floorPlanPositionX\":\"" + device.CoorX + "\"," +
                    "\"floorPlanPositionY\":\"" + device.CoorY + "\"," +
                    "\"operation\":\"NEW-FSN\"," +
                    "\"eToken\":\"" + eToken + "\"}";
                HTTPResponse resp = await ExecuteRequest(fsnPath, content, "POST");
                // Only 200 counts as success. The coordinates and positions are sent as JSON
                // strings, not numbers.
                error = resp?.StatusCode == 200
                    ? "Ok"
                    : "The system failed redeploy FSN. Try again in a few moments or contact support";
            }
            catch (BackendException e)
            {
                error = e.Message;
            }

            return error;
        }

        public async Task<int> RetrieveFSN(DeviceInstallationDetails device)
        {
            int FSN = 0;
            string fsnPath = $"{CustomerMgmtDataHost}/customers/{Configuration.CustomerEmail}/areas/{device.AreaId}/v2/assets/{device.DeviceId}";
            string eToken = App.AuthenticationInfo.AuthenticationToken;
            string error = "";
            try
            {
                string content = "{\"operation\":\"RETRIEVE-FSN\"," +
                    "\"eToken\":\"" + eToken + "\"}";
                HTTPResponse resp = await ExecuteRequest(fsnPath, content, "PUT");
                if (resp?.StatusCode == 200)
                {
                    var definition = new { FSN = 0 };
                    var response = JsonConvert.DeserializeAnonymousType(resp?.Content, definition);
                    FSN = response.FSN;
                }
            }
            catch (BackendException)
            {

            }

            // 0 is returned both for a failure and for a non-200 response, so callers cannot tell
            // either apart from a real FSN of 0.
            return FSN;
        }
#endif

        /// <summary>
        /// This walks the area tree recursively. For every non-CUSTOMER area, it sets OwningAreaId
        /// on each asset to that area's id. CUSTOMER areas are skipped, but their children are
        /// still visited.
        /// </summary>
        private void updateAreaId(List<Area> areas)
        {
            if (areas.Count > 0)
            {
                foreach (Area area in areas)
                {
                    if (area.AreaType != "CUSTOMER")
                    {
                        // All is used only for its side effect. Because the lambda always returns
                        // true, All visits every asset instead of stopping early.
                        area.Assets.All(x =>
                        {
                            x.OwningAreaId = area.Id;
                            return true;
                        });
                    }
                    updateAreaId(area.Areas);
                }
            }
        }

        /// <summary>
        /// Returns the number of new floor plans, -1 when the image download fails, and 0 when no
        /// active areas arrive or any exception is thrown.
        /// </summary>
        public async Task<int> SoftSync()
        {
            int numNewFloorplans = 0;
            try
            {
                HTTPResponse resp = await ExecuteRequest(
                CustomerMgmtDataHost + MobileAppUserDataPath, String.Empty, "GET");
                var areas = JsonConvert.DeserializeObject<List<Area>>(resp.Content);
                // An area with a null Status makes Equals throw, which turns the whole call into a
                // return of 0.
                areas = areas.Where(o => o.Status.Equals("active")).ToList();

                Util.Log.Debug(TAG, ".Sync # of received areas = " + areas.Count);

                if (areas.Count > 0)
                {
                    foreach (Area area in areas.Where(x => x.ParentAreaId == null && x.AreaType == "CUSTOMER"))
                    {
                        var allareas = await GetAllAreas(area.Id);
                        foreach (AreaFull af in allareas)
                        {
                            // Country is copied only onto direct children of each top-level
                            // customer area. Deeper areas keep whatever they received.
                            Area a = area.Areas.Where(x => x.Id == af.id).FirstOrDefault();
                            if (a != null)
                            {
                                a.Country = af.address.country;
                            }
                        }
                    }

                    // Clearing happens only inside the non-empty branch, so an empty response
                    // keeps existing local areas.
                    Repository.Instance.CleanAreaData();
                    Util.Log.Debug(TAG, ".Sync Processing incoming areas.");
                    Repository.Instance.InsertAreas(areas);
                    numNewFloorplans = Repository.Instance.InsertFloorPlans();

                    // A null eventData means no progress text is built, although subscribers are
                    // still invoked.
                    if (await DownloadImages(null))
                    {
                        return numNewFloorplans;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 0;
        }

        /// Method to synchronize assets, gateways and areas with the devcloud API
        public async Task<SyncResult> Sync()
        {
            Util.Log.Debug(TAG, ".Sync");
            var results = new List<SendAssetResult>();
            List<string> difAreas = new List<string>();
            try
            {
                var deviceAssetTypes = await GetDeviceAssetTypes();
                // A null or empty list of device asset types is reported as a weak or absent
                // connection, and nothing is uploaded or downloaded.
                if (deviceAssetTypes != null && deviceAssetTypes.Count > 0)
                {
                    Repository.Instance.CleanDeviceAssetTypeData();
                    Repository.Instance.InsertDeviceAssetTypes(deviceAssetTypes);

                    SyncProgressEventData eventData = new SyncProgressEventData
                    {
                        ProgressMessage = "Starting synchronization",
                        AssetsSendStatus = "Checking for monitors to upload",
                        GatewaySendStatus = "Checking for gateways to upload"
                    };
                    SynchronizationProgress?.Invoke(eventData);
                    // No later step depends on these delays. They only hold each progress message
                    // before the next one replaces it.
                    await Task.Delay(1000);

                    var assetsToSend = Repository.Instance.GetAssetsToSend();
                    var gatewaysToSend = Repository.Instance.GetGatewaysToSend();

                    //Send the gateways first just in case if there is a new gateway to be paired to a monitor
                    if (gatewaysToSend.Count > 0)
                    {
                        results.AddRange(await SentGatewaysToBackend(gatewaysToSend, eventData));
                        // Only the first result is checked for 410 Gone. A Gone status on a later
                        // gateway does not set the flag here.
                        if (results.Count > 0 && results[0].StatusCode == (int)HttpStatusCode.Gone)
                        {
                            vm.ShowOutdatedEndpoint = true;
                        }
                    }
                    else
                    {
                        eventData.GatewaySendStatus = "No gateways to upload";
                        SynchronizationProgress?.Invoke(eventData);
                    }

                    //Send the assets to the backend to associate it with the gateway (if any)
                    if (assetsToSend.Count > 0)
                    {
                        // Collects each distinct owning area id once, in order of first
                        // appearance. For example, assets in areas A, A, B give [A, B].
                        difAreas = assetsToSend.GroupBy(x =>
                            x.OwningAreaId).Select(z => z.First()).Select(y => y.OwningAreaId).ToList();

                        results.AddRange(await SentAssetsToBackend(assetsToSend, eventData));
                        // results[0] is the first gateway result whenever gateways were sent, so
                        // only a Gone status on that first entry is seen here, not one on an asset
                        // result.
                        if (results.Count > 0 && results[0].StatusCode == (int)HttpStatusCode.Gone)
                        {
                            vm.ShowOutdatedEndpoint = true;
                        }
                    }
                    else
                    {
                        eventData.AssetsSendStatus = "No monitors to upload";
                        SynchronizationProgress?.Invoke(eventData);
                    }

                    await Task.Delay(1000);
                    eventData.ProgressMessage = "Receiving areas";
                    SynchronizationProgress?.Invoke(eventData);
                    await Task.Delay(100);
                    HTTPResponse resp = await ExecuteRequest(
                        CustomerMgmtDataHost + MobileAppUserDataPath, String.Empty, "GET");

                    await Task.Delay(100);
                    eventData.ProgressMessage = "Saving area data...";
                    SynchronizationProgress?.Invoke(eventData);
                    await Task.Delay(100);
                    var areas = JsonConvert.DeserializeObject<List<Area>>(resp.Content);
                    areas = areas.Where(o => o.Status.Equals("active")).ToList();

                    Util.Log.Debug(TAG, ".Sync # of received areas = " + areas.Count);

                    foreach (Area area in areas.Where(x => x.ParentAreaId == null && x.AreaType == "CUSTOMER"))
                    {
                        var allareas = await GetAllAreas(area.Id);
                        foreach (AreaFull af in allareas)
                        {
                            Area a = area.Areas.Where(x => x.Id == af.id).FirstOrDefault();
                            if (a != null)
                            {
                                a.Country = af.address.country;
                            }
                        }
                    }

                    // Local area data is cleared even when zero active areas arrive, so an empty
                    // response leaves the device with no areas. SoftSync clears only when at least
                    // one area arrives.
                    Repository.Instance.CleanAreaData();
                    if (areas.Count > 0)
                    {
                        Util.Log.Debug(TAG, ".Sync Processing incoming areas.");
                        Repository.Instance.InsertAreas(areas);
                        Repository.Instance.InsertFloorPlans();
                        eventData.ProgressMessage = "Downloading floor plans...";
                        SynchronizationProgress?.Invoke(eventData);
                        await Task.Delay(500);
                        if (!await DownloadImages(eventData))
                        {
                            // This return comes before the check for failed sends, so per-device
                            // send failures are not reported when floor plans fail to download.
                            return (new SyncResult
                            {
                                Success = false,
                                SyncedAreas = difAreas,
                                ErrorMessage = "There was a problem downloading floor plans",
                                NumberOfCustomersReceived = areas.Count,
                                DetailResults = new List<SendAssetResult>()
                            });
                        }
                    }
                    else
                    {
                        Util.Log.Debug(TAG, ".Sync No need to rebuild sync");
                    }

                    // This failure result reports NumberOfCustomersReceived as 0, even though the
                    // received areas have already been stored.
                    var resultsFail = results.Where(result => !result.Pass).ToList();
                    if (resultsFail != null && resultsFail.Count() != 0)
                    {
                        return (new SyncResult
                        {
                            Success = false,
                            SyncedAreas = difAreas,
                            ErrorMessage = "Not all monitors where sent. Click detail button for more information",
                            NumberOfCustomersReceived = 0,
                            DetailResults = results
                        });
                    }
                    eventData.ProgressMessage = "Synchronization completed";
                    SynchronizationProgress?.Invoke(eventData);
                    await Task.Delay(1000);
                    // The sync time is recorded only when every send succeeded and the floor plans
                    // downloaded.
                    Configuration.LastSuccessfullSyncTime = DateTime.Now.ToString();
                    Util.Log.Debug(TAG, ".Sync Completed");
                    return ((new SyncResult
                    {
                        Success = true,
                        SyncedAreas = difAreas,
                        ErrorMessage = "",
                        NumberOfCustomersReceived = areas.Count,
                        DetailResults = new List<SendAssetResult>()
                    }));
                }
                else
                {
                    Util.Log.Exception(TAG, ".Sync BackendException Weak or null internet connection", null);
                    SynchronizationProgress?.Invoke(new SyncProgressEventData
                    {
                        ProgressMessage = "Synchronization failed"
                    });
                    return ((new SyncResult
                    {
                        Success = false,
                        SyncedAreas = difAreas,
                        ErrorMessage = "Weak or null internet connection",
                        DetailResults = results
                    }));
                }
            }
            catch (BackendException be)
            {
                Util.Log.Exception(TAG, ".Sync BackendException ", be);
                SynchronizationProgress?.Invoke(new SyncProgressEventData
                {
                    ProgressMessage = "Synchronization failed"
                });
                // A Gone status raised as an exception also sets the outdated-endpoint flag,
                // matching the checks on send results.
                if (be.HTTPStatusCode == (int)HttpStatusCode.Gone)
                {
                    vm.ShowOutdatedEndpoint = true;
                }
                return ((new SyncResult
                {
                    Success = false,
                    SyncedAreas = difAreas,
                    ErrorMessage = be.Message,
                    DetailResults = results
                }));
            }
            catch (ArgumentNullException argumentNullException)
            {
                SynchronizationProgress?.Invoke(new SyncProgressEventData
                {
                    ProgressMessage = "Synchronization fatal failure"
                });
                Util.Log.Exception(TAG, ".Sync Fatal failure during Sync ", argumentNullException);
                return ((new SyncResult
                {
                    Success = false,
                    SyncedAreas = difAreas,
                    ErrorMessage = argumentNullException.Message
                }));

            }
            catch (Exception exception)
            {
                SynchronizationProgress?.Invoke(new SyncProgressEventData
                {
                    ProgressMessage = "Synchronization fatal failure"
                });
                Util.Log.Exception(TAG, ".Sync Fatal failure during Sync ", exception);
                return ((new SyncResult
                {
                    Success = false,
                    SyncedAreas = difAreas,
                    ErrorMessage = exception.Message
                }));
            }
        }

        /// <summary>
        /// Method to verify the token using the devcloud API
        /// </summary>
        /// <param name="authenticationToken">The JWT token</param>
        public async Task<AuthenticateResult> VerifyToken(VerifyTokenRequest authenticationToken)
        {
            HTTPResponse resp = await ExecuteRequest(
                UserMgmtEndPointHost + UserEndPointPath + "/" + authenticationToken.AuthenticationToken, String.Empty, "GET");
            // The token is placed in the URL path. A null response passes null content to the
            // deserializer.
            return JsonConvert.DeserializeObject<AuthenticateResult>(resp?.Content);
        }

        public async Task<HTTPResponse> UpdatePrivacyPolicy(string email)
        {
            string endpoint = UserMgmtEndPointHost + "/SELDALIX/UserMgmt/user/" + email + "/update?token=" + Configuration.AuthenticationToken;

            HTTPResponse resp = null;
            try
            {
                JObject jsonObject = new JObject(new JProperty("IsPrivacyPolicyAccepted", true));
                resp = await ExecuteRequest(endpoint, jsonObject.ToString(Formatting.None), "PUT");
            }
            catch (BackendException)
            {
                // A BackendException becomes a synthetic 500 response instead of propagating, so
                // callers check StatusCode only.
                resp = new HTTPResponse() { StatusCode = 500 };
            }

            return resp;
        }

        /// <summary>
        /// The argument must be a BaseDeviceToSend, or the casts throw. Types other than
        /// AssetToSend and GatewayToSend get only the common fields.
        /// </summary>
        private JObject ConvertDeviceToSendToJson(object deviceToSend)
        {
            var jsonObject = new JObject
            {
                new JProperty("Time", ((BaseDeviceToSend)deviceToSend).Timestamp.ToString("O")),
                new JProperty("Comment", ((BaseDeviceToSend)deviceToSend).Comment),
                new JProperty("FloorPlanPositionX", ((BaseDeviceToSend)deviceToSend).X),
                new JProperty("FloorPlanPositionY", ((BaseDeviceToSend)deviceToSend).Y),
                new JProperty("LocationLatitude", (((BaseDeviceToSend)deviceToSend).Latitude ?? 0) == 0 ? App.location.Latitude : ((BaseDeviceToSend)deviceToSend).Latitude),
                new JProperty("LocationLongitude", (((BaseDeviceToSend)deviceToSend).Longitude ?? 0) == 0 ? App.location.Longitude : ((BaseDeviceToSend)deviceToSend).Longitude)
            };
            if (deviceToSend is AssetToSend)
            {
                jsonObject.Add(new JProperty("DeviceId", ((AssetToSend)deviceToSend).SensorId));
                if (((AssetToSend)deviceToSend).MonitorId == null)
                {
                    // A missing MonitorId is sent as an empty string rather than null.
                    jsonObject.Add(new JProperty("AssetId", ""));
                }
                else
                {
                    jsonObject.Add(new JProperty("AssetId", ((AssetToSend)deviceToSend).MonitorId));
                }
                jsonObject.Add(new JProperty("DeviceVariant", (deviceToSend as AssetToSend).DeviceVariant));
                jsonObject.Add(new JProperty("MonitoredLocationName", ((AssetToSend)deviceToSend).MonitoredLocationName));
            }
            else if (deviceToSend is GatewayToSend)
            {
                jsonObject.Add(new JProperty("DeviceId", ((GatewayToSend)deviceToSend).GatewayId));
                jsonObject.Add(new JProperty("DeviceVariant", "Gateway"));
            }

            return jsonObject;
        }

#if STALE_COPIES // older copies of CreateArea; BackendConnector.CreateArea.cs holds the one in use
        private async Task<string> CreateArea(AreaToSend areaToSend, string floorPlanFileName)
        {
            var jsonContent = "{\"Name\": \"" + EscapeJsonText(areaToSend.Name) + "\",\"Width\": \"" + areaToSend.Width +
                "\",\"Heigth\": \"" + areaToSend.Height +
                "\",\"Order\": \"" + areaToSend.Order +
                "\",\"Scale\": \"" + areaToSend.Scale +
                "\",\"Latitude\": \"" + (areaToSend.Latitude == 0 ? App.location.Latitude : areaToSend.Latitude) +
                "\",\"Longitude\": \"" + (areaToSend.Longitude == 0 ? App.location.Longitude : areaToSend.Longitude) +
                "\",\"NumOfStories\": \"" + areaToSend.NumOfStories +
                "\",\"Country\": \"" + EscapeJsonText(areaToSend.Country) + "\"}";

            var customerAreaDataPath = "";


            customerAreaDataPath = $"{CustomerMgmtDataHost}/customers/{Configuration.CustomerEmail}/areas";


            HTTPResponse resp = await
                ExecuteRequest(customerAreaDataPath, jsonContent, "POST");

            

            // The floor plan can be uploaded only after the area exists, because its path needs
            // the new area id. Both a file name and a 201 response are required.
            if (!string.IsNullOrEmpty(floorPlanFileName) && resp.StatusCode == 201)
            {
                dynamic areaCreated = JsonConvert.DeserializeObject(resp.Content);
                string areaId = areaCreated.id;
                customerAreaDataPath += $"/{areaId}/FloorPlans";
                var beUpdateArea = DependencyService.Get<IConnectivity>().GetBackendInfo(customerAreaDataPath);
                var webClient = new WebClient();
                byte[] imageBytes = Native.Instance.StoreData.GetImageAsBytes(floorPlanFileName);
                // UploadData is synchronous and blocks the calling thread until the image is sent.
                // Its result does not affect the return value.
                webClient.UploadData(beUpdateArea.BackendDataUrl, "POST", imageBytes);
            }

            // The area-creation response body is returned whether or not a floor plan upload
            // happened.
            return resp.Content;
        }

        private static string EscapeJsonText(string value)
        {
            string quoted = JsonConvert.ToString(value);
            return quoted.Substring(1, quoted.Length - 2);
        }
#endif

        private async Task<bool> DownloadImages(SyncProgressEventData eventData)
        {
            try
            {
                var floorPlans = Repository.Instance.GetFloorPlans().ToList();
                var client = new HttpClient();
                int count = 1;
                Util.Log.Debug(TAG, ".DownloadImages Floorplans# " + floorPlans.Count);
                foreach (FloorPlan floorPlan in floorPlans)
                {
                    if (!string.IsNullOrEmpty(floorPlan.ImagePath))
                    {
                        //Checks if asset images still exist in the local phone storage
                        if (!Native.Instance.StoreData.ImageExist(floorPlan.ImagePath))
                        {
                            floorPlan.IsDownloaded = false;
                        }
                    }
                    else
                    {
                        floorPlan.IsDownloaded = false;
                    }

                    Util.Log.Debug(TAG, ".DownloadImages Getting " + floorPlan.FloorPlanId);
                    if (!floorPlan.IsDownloaded)
                    {
                        if (eventData != null)
                        {
                            // The total counts every floor plan, including ones already
                            // downloaded. With 10 plans and 2 missing, the messages read 1/10 and
                            // 2/10. When eventData is null, the counter does not advance and
                            // subscribers receive null.
                            eventData.ProgressMessage = "Downloading floor plans... " + (count++) + "/" + floorPlans.Count;
                        }
                        SynchronizationProgress?.Invoke(eventData);
                        byte[] image = new byte[0];
                        try
                        {
                            image = await client.GetByteArrayAsync(floorPlan.Url);
                        }
                        catch (Exception ex)
                        {
                            Util.Log.Debug(TAG, "DownloadImages Error : " + ex.Message);
                            // A failed download skips only this plan. It stays not downloaded and
                            // is retried on the next run, and the method still returns true.
                            continue;
                        }
                        Native.Instance.StoreData.SaveImage(floorPlan.FloorPlanFileName, image);
                        //set floor plan to be downloaded so we don't have to get it again
                        floorPlan.IsDownloaded = Native.Instance.StoreData.ImageExist(floorPlan.FloorPlanFileName);
                        floorPlan.ImagePath = floorPlan.FloorPlanFileName;
                        Repository.Instance.UpdateFloorPlan(floorPlan);
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                Util.Log.Debug(TAG, "DownloadImages Error : " + ex.Message);
                // False is returned only for failures outside the per-image download, such as
                // repository or storage errors.
                return false;
            }
        }

        private async Task<List<DeviceAssetType>> GetDeviceAssetTypes()
        {
            Util.Log.Debug(TAG, ".GetDeviceAssetTypes");

            string devicedatapath = CustomerMgmtDataHost + "/v2/masterdata/devicevariants";

            try
            {
                HTTPResponse resp = await ExecuteRequest(devicedatapath, null, "GET");
                var result = JsonConvert.DeserializeObject<List<DeviceAssetType>>(resp?.Content);
                // ListToString is called on each type for its side effect. The lambda returns true
                // so that every item is processed.
                result.All(x =>
                {
                    x.ListToString();
                    return true;
                });

                var listOfDeviceTypes = result;
                Util.Log.Debug(TAG, $"Got {listOfDeviceTypes.Count} Device Types");
                return listOfDeviceTypes;
            }
            catch (BackendException be)
            {
                throw be;
            }
        }

        private bool IsRespOK(int statusCode)
        {
            switch (statusCode)
            {
                case 200:
                case 201:
                case 202:
                    return true;
                default:
                    // A status code of 0 counts as success alongside 200, 201 and 202. Any other
                    // 2xx, such as 204, counts as failure.
                    return (statusCode == 0);
            }
        }
        public async Task<HTTPResponse> SetDeviceVariant(string deviceid, string variant)
        {
            string urlApi = DashboardDataHost + "/v2/devices/" + deviceid;

            HTTPResponse resp = null;
            try
            {
                JObject jsonObject = new JObject(new JProperty("deviceVariant", variant));
                resp = await ExecuteRequest(urlApi, jsonObject.ToString(Formatting.None), "POST");
            }
            catch (BackendException)
            {
                // As in UpdatePrivacyPolicy, a backend exception is reported as a synthetic 500.
                // TrySoftSync treats that as a failed attempt and retries.
                resp = new HTTPResponse() { StatusCode = 500 };
            }

            return resp;
        }
        /// <summary>
        /// Being async void, this method cannot be awaited, and exceptions thrown after its first
        /// await are not returned to the caller. It stops on a 200, after DeviceVariantRetries
        /// attempts, or once the asset is no longer queued (or is marked sent) and exists locally.
        /// With retries "3" and interval "10", it makes at most 3 attempts and waits about 30 s,
        /// because a wait also follows the last failed attempt.
        /// </summary>
        public async void TrySoftSync(string deviceid, string variant)
        {
            int cont = 0;
            bool keeptryingsoftsync = true;
            while (keeptryingsoftsync)
            {
                var response = await SetDeviceVariant(deviceid, variant);
                if(response.StatusCode == 200)
                {
                    Util.Log.Debug(TAG, "TrySoftSync " + variant + " " + deviceid + " done");
                    keeptryingsoftsync = false;
                }
                if (keeptryingsoftsync)
                {
                    cont++;
                    Util.Log.Debug(TAG, "TrySoftSync " + variant + " " + deviceid + " num try: " + cont);
                    if(Native.Instance.Settings.GetBackendEnvironment() == BackendEnvironment.Development || Native.Instance.Settings.GetBackendEnvironment() == BackendEnvironment.QA)
                    {
                        // The interval settings are parsed from strings on every retry. A value
                        // that does not parse throws.
                        await Task.Delay(TimeSpan.FromSeconds(double.Parse(Configuration.DeviceVariantIntervalDev)));
                    }
                    else
                    {
                        await Task.Delay(TimeSpan.FromSeconds(double.Parse(Configuration.DeviceVariantIntervalProd)));
                    }
                    // The retry limit and the "already handled" check both run after the wait, so
                    // every failed attempt costs one full interval.
                    if (cont >= int.Parse(Configuration.DeviceVariantRetries))
                    {
                        keeptryingsoftsync = false;
                    }
                    var assettosend = Repository.Instance.GetAssetToSendBySensorId(deviceid, Operation.ADD);
                    var asset = Repository.Instance.GetAssetBySensorId(deviceid);
                    Util.Log.Debug(TAG, "TrySoftSync " + variant + " " + deviceid + " assettosend null " + (assettosend == null) + " asset null " + (asset == null));
                    if((assettosend != null && assettosend.AlreadySent) || assettosend == null)
                    {
                        if(asset != null)
                        {
                            keeptryingsoftsync = false;
                        }
                    }

                }
                
            }
        }
        public async Task<String> RemoveAsset(AssetToSend asset)
        {
            Util.Log.Debug(this, $".RemoveAsset Sending {asset}");
            // This path has no /v2 segment, unlike the one used when the asset is sent.
            string endpoint = $"{CustomerMgmtDataHost}/customers/{asset.CustomerId}/areas/{asset.OwningAreaId}/assets";

            HTTPResponse resp = null;
            try
            {
                endpoint = endpoint + "/" + asset.SensorId + "?json=true";
                resp = await ExecuteRequest(endpoint, null, "DELETE");
                if (resp != null && IsRespOK(resp.StatusCode))
                {
                    return "Ok";
                }
            }
            catch (BackendException e)
            {
                Util.Log.Debug(TAG, ".RemoveAsset BackendException :: " + e.Message);
                return e.Message;

            }
            catch (Exception e)
            {
                Util.Log.Debug(TAG, ".RemoveAsset Exception :: " + e.Message);
                return e.Message;

            }

            // An empty string means the request completed with a non-OK status and no exception.
            // "Ok" means success, and anything else is an error message.
            return string.Empty;
        }



    }
}
