/*
 * Uploads queued monitor and gateway changes to the customer-management backend one item at a
 * time, and also reassigns a device's asset id and uploads a floor-plan file. Both send methods
 * choose the URL and HTTP verb from each item's Operation and report progress through
 * SynchronizationProgress on the shared eventData object. They collect one SendAssetResult per
 * handled item. Each success is marked AlreadySent and saved through Repository.Instance, so a
 * later run reports it as passed without sending it again. The queued records are deleted only
 * when the run recorded no caught backend failure.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Persistence;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model.Enums;
using Operation = SELDALIX.Core.Model.Enums.Operation;

namespace SELDALIX.Core
{
    public partial class BackendConnector : IBackendConnector
    {
        /// <summary>
        /// Log tag used by UploadFloorPlan; the send methods pass this instead.
        /// </summary>
        private static string TAG = nameof(BackendConnector);

        /// <summary>
        /// Results follow input order, but they can be shorter than the input. A 410 ends the loop,
        /// and an item whose Operation matches no case, or whose response is not OK without
        /// throwing, adds no entry.
        /// </summary>
        public async Task<List<SendAssetResult>> SentAssetsToBackend(List<AssetToSend> assetsToSend, SyncProgressEventData eventData)
        {
            
            eventData.ProgressMessage = ("Uploading monitors");
            eventData.AssetsSendStatus = $"Will send {assetsToSend.Count} monitors";
            this.SynchronizationProgress?.Invoke(eventData);
            
            int addSuccess = 0;
            int addFail = 0;

            List<SendAssetResult> results = new List<SendAssetResult>();
            // Each switch case sets this before its request, so the catch block can report which
            // operation was attempted.
            Operation operationCompleted = Operation.UNKNOWN;

            foreach (var assetToSend in assetsToSend)
            {

                // AlreadySent is persisted by UpdateAssetToSend after an earlier success. A rerun
                // after a partial failure therefore counts these items with a synthetic 200 and
                // does not contact the backend again.
                if (assetToSend.AlreadySent)
                {
                    results.Add(new SendAssetResult
                    {
                        Operation = assetToSend.Operation,
                        StatusCode = 200,
                        MonitorId = assetToSend.MonitorId,
                        SensorId = assetToSend.SensorId,
                        DeviceVariant = assetToSend.DeviceVariant,    
                        Pass = true
                    });
                    addSuccess++;

                    continue;
                }
                
                eventData.AssetsSendStatus = ("Uploading monitor: " + assetToSend.SensorId);
                
                Log.Debug(this, $".SentAssetsToBackend Sending {assetToSend}");
                this.SynchronizationProgress?.Invoke(eventData);

                string url = "";
                // REMOVE and REPLACE use the unversioned assets path with the sensor id appended,
                // and ADD and REDEPLOY use /v2/assets. For example, removing sensor s1 for
                // customer c1 in area a1 calls host/customers/c1/areas/a1/assets/s1?json=true.
                if (assetToSend.Operation == Operation.REMOVE || assetToSend.Operation == Operation.REPLACE){
                    url = CustomerMgmtDataHost + "/customers/" + assetToSend.CustomerId + "/areas/" + assetToSend.OwningAreaId + "/assets";
                }
                else{
                    url = CustomerMgmtDataHost + "/customers/" + assetToSend.CustomerId + "/areas/" + assetToSend.OwningAreaId + "/v2/assets";
                }
                
                

                HTTPResponse resp = null;
                try
                {
                    
                    switch (assetToSend.Operation)
                    {
                        case Operation.ADD:
                            JObject deviceJson = ConvertDeviceToSendToJson(assetToSend);
                            operationCompleted = Operation.ADD;
                            // ADD and REDEPLOY send the same device JSON to the same URL, and only
                            // the recorded operation differs.
                            resp = await ExecuteRequest(url + "?json=true", deviceJson.ToString(Formatting.None));
                            break;
                        
                        case Operation.REMOVE:
                            operationCompleted = Operation.REMOVE;
                            url = url + "/" + assetToSend.SensorId + "?json=true";
                            // A null body with an explicit DELETE verb; the sensor id in the path
                            // identifies the asset.
                            resp = await ExecuteRequest(url, null, method: "DELETE");
                            break;
                        
                        case Operation.REDEPLOY:
                            JObject deviceJsonr = ConvertDeviceToSendToJson(assetToSend);
                            operationCompleted = Operation.REDEPLOY;
                            resp = await ExecuteRequest(url + "?json=true", deviceJsonr.ToString(Formatting.None));
                            break;
                        
                        case Operation.REPLACE:
                            operationCompleted = Operation.REPLACE;
                            url = url + "/" + assetToSend.SensorId + "?json=true";
                            // The body carries only the replacement id, while the path names the
                            // sensor being replaced.
                            JObject newDevice = new JObject( new JProperty("NewDeviceId", assetToSend.NewSensorId));
                            resp = await ExecuteRequest(url, newDevice.ToString(Formatting.None));
                            break;
                    }
                    
                }
                catch (BackendException ex)
                {
                    // Only BackendException is caught here. Any other exception leaves the method,
                    // so no result list is returned and nothing is deleted from the queue. The
                    // backend status code and DataEvents are copied into the failed result.
                    results.Add(new SendAssetResult
                    {
                        Operation = operationCompleted,
                        ErrorMessage = ex.Message,
                        DataEvents = ex.BackendMessage.DataEvents,
                        StatusCode = ex.HTTPStatusCode,
                        MonitorId = assetToSend.MonitorId,
                        SensorId = assetToSend.SensorId,
                        DeviceVariant = assetToSend.DeviceVariant,        
                        Pass = false
                    });
                    addFail++;
                    // The error is set only on the in-memory item; this method does not save it to
                    // the repository.
                    assetToSend.ErrorMessage = ex.Message;
                    
                    // A 410 abandons the remaining items, which get no result entries. Because
                    // addFail is already above zero, the whole queue stays stored for a later run.
                    if (ex.HTTPStatusCode == 410){
                        break;
                    }
                }
                
                // A null or non-OK response adds no result and changes neither counter.
                if (resp != null && IsRespOK(resp.StatusCode)){
                    // Template for Json.NET's anonymous-type deserialization. Only monitorReady is
                    // used, and it stays false if the response omits it.
                    var definition = new { monitorReady = false, monitorConfigured = 0 };
                    var monitorConf = JsonConvert.DeserializeAnonymousType(resp?.Content, definition);
                    results.Add(new SendAssetResult
                    {
                        Operation = operationCompleted,
                        StatusCode = resp.StatusCode,
                        MonitorId = assetToSend.MonitorId,
                        SensorId = assetToSend.SensorId,
                        DeviceVariant = assetToSend.DeviceVariant,
                        Pass = true,
                        MonitorReady = monitorConf.monitorReady,
                    });
                    addSuccess++;
                    // The item is persisted as sent right away, so a later failure or 410 in this
                    // same run still leaves it skipped on retry.
                    assetToSend.AlreadySent = true;
                    assetToSend.ErrorMessage = String.Empty;
                    
                    //Update assetToSend successfully sent
                    Repository.Instance.UpdateAssetToSend(assetToSend);

                    //Insert asset into database so it can be retrieved when Asset/Device customerArea page is loaded
                    AssetSended asset = new AssetSended
                    {
                        Id = assetToSend.SensorId,
                        Active = true,
                        AreaId = assetToSend.OwningAreaId,
                        Name = assetToSend.MonitoredLocationName                        
                    };

                    // Stores the sensor locally as an active asset of its owning area, named by
                    // its monitored location.
                    Repository.Instance.InsertAsset(asset);
                }
                
                resp = null;
            }

            //If not fails Delete all assetToSend in database
            if (addFail == 0)
            {
                // Deletes every input item, including ones skipped as already sent. If anything
                // failed, all items stay queued, and the successful ones carry AlreadySent.
                foreach (var assetToSend in assetsToSend)
                {
                    Repository.Instance.DeleteAssetToSend(assetToSend);
                }
            }    
            // The count includes skipped already-sent items. For example, 5 items with 2 skipped
            // and 1 newly sent reads "3/5 monitors uploaded".
            eventData.AssetsSendStatus = $"{addSuccess}/{assetsToSend.Count} monitors uploaded";
            this.SynchronizationProgress?.Invoke(eventData);
            return results;
        }
        
        /// <summary>
        /// Follows the same flow as SentAssetsToBackend but handles only ADD and REMOVE, always
        /// uses the v2 path, and flags results with IsGateway. It sets no MonitorId and inserts no
        /// local asset record.
        /// </summary>
        public async Task<List<SendAssetResult>> SentGatewaysToBackend(List<GatewayToSend> gatewaysToSend, SyncProgressEventData eventData)
        {
            
            eventData.ProgressMessage = ("Uploading gateways");
            eventData.GatewaySendStatus = $"Will send {gatewaysToSend.Count} gateways";
            this.SynchronizationProgress?.Invoke(eventData);
            
            int addSuccess = 0;
            int addFail = 0;

            List<SendAssetResult> results = new List<SendAssetResult>();
            Operation operationCompleted = Operation.UNKNOWN;
            
            foreach (var gatewayToSend in gatewaysToSend)
            {
                if (gatewayToSend.AlreadySent)
                {
                    results.Add(new SendAssetResult
                    {
                        Operation = gatewayToSend.Operation,
                        StatusCode = 200,
                        SensorId = gatewayToSend.GatewayId,
                        Pass = true,
                        DeviceVariant = gatewayToSend.DeviceVariant,
                        IsGateway = true
                    });
                    addSuccess++;

                    continue;
                }

                eventData.GatewaySendStatus = ("Uploading gateway: " + gatewayToSend.GatewayId);
                this.SynchronizationProgress?.Invoke(eventData);

                // The query string is built in here up front, so removal has to splice the id in
                // before it.
                string url = CustomerMgmtDataHost + "/customers/" + gatewayToSend.CustomerId + "/areas/" + gatewayToSend.OwningAreaId + "/v2/assets?json=true";

                HTTPResponse resp = null;
                try
                {
                    
                    switch (gatewayToSend.Operation)
                    {
                        case Operation.ADD:
                            JObject deviceJson = ConvertDeviceToSendToJson(gatewayToSend);
                            operationCompleted = Operation.ADD;
                            resp = await ExecuteRequest(url, deviceJson.ToString(Formatting.None));
                            break;
                        case Operation.REMOVE:
                            operationCompleted = Operation.REMOVE;
                            // For example, .../v2/assets?json=true becomes
                            // .../v2/assets/g7?json=true for gateway g7.
                            url = url.Replace("?json=true", "/" + gatewayToSend.GatewayId + "?json=true");
                            resp = await ExecuteRequest(url, null, method: "DELETE");
                            break;
                    }
                    
                }
                catch (BackendException ex)
                {
                    results.Add(new SendAssetResult
                    {
                        Operation = operationCompleted,
                        ErrorMessage = ex.Message,
                        DataEvents = ex.BackendMessage.DataEvents,
                        StatusCode = ex.HTTPStatusCode,
                        SensorId = gatewayToSend.GatewayId,
                        Pass = false,
                        DeviceVariant = gatewayToSend.DeviceVariant,
                        IsGateway = true
                    });
                    addFail++;
                    gatewayToSend.ErrorMessage = ex.Message;
                    
                    // As with monitors, a 410 stops the loop and keeps the whole gateway queue
                    // stored.
                    if (ex.HTTPStatusCode == 410){
                        break;
                    }
                }
                
                if (resp != null && IsRespOK(resp.StatusCode)){
                    results.Add(new SendAssetResult
                    {
                        Operation = operationCompleted,
                        StatusCode = resp.StatusCode,
                        SensorId = gatewayToSend.GatewayId,
                        Pass = true,
                        DeviceVariant = gatewayToSend.DeviceVariant,
                        IsGateway = true
                    });
                    addSuccess++;
                    // Persisted immediately so a retry after a later failure does not resend this
                    // gateway.
                    gatewayToSend.AlreadySent = true;
                    gatewayToSend.ErrorMessage = String.Empty;
                    
                    //Update gatewayToSend successfully sent
                    Repository.Instance.UpdateGatewayToSend(gatewayToSend);
                }
                
                resp = null;

            }
            
            //If not fails Delete all gatewayToSend in database
            if (addFail == 0)
            {
                // Runs only when no caught failure occurred, removing every gateway in the input
                // list from the stored queue.
                foreach (var gatewayToSend in gatewaysToSend)
                {
                    Repository.Instance.DeleteGatewayToSend(gatewayToSend);
                }
            }    
            eventData.GatewaySendStatus = $"{addSuccess}/{gatewaysToSend.Count} gateways uploaded";
            this.SynchronizationProgress?.Invoke(eventData);
            return results;
        }

        /// <summary>
        /// Sends {"assetId": assetid} for the device to the dashboard host. A BackendException is
        /// turned into a synthetic response with status 500 and no content, so callers check
        /// StatusCode rather than catching. Other exceptions still propagate.
        /// </summary>
        public async Task<HTTPResponse> EditAssetID(string deviceid, string assetid)
        {
            string url = DashboardDataHost + "/v2/devices/" + deviceid + "/asset";
            
            HTTPResponse resp = null;
            try
            {
                JObject asset = new JObject(new JProperty("assetId", assetid));
                resp = await ExecuteRequest(url, asset.ToString(Formatting.None));
            }
            catch (BackendException)
            {
                resp = new HTTPResponse();
                resp.StatusCode = 500;
            }
            
            return resp;
        }

        /// <summary>
        /// Returns the response body of a successful upload, which is logged as the floor-plan id.
        /// If loading the file throws, the error is logged and swallowed, pdf stays null, no
        /// request is made, and the method returns an empty string. A non-OK response also yields
        /// an empty string.
        /// </summary>
        private async Task<string> UploadFloorPlan(string fileName)
        {
            Log.Debug(TAG, ".UploadFloorPlan");

            byte[] pdf = null; 
            try
            {
               pdf = Native.Instance.StoreData.LoadImage(fileName); 
            }
            catch (Exception e)
            {
               Log.Debug(TAG, ".UploadFloorPlan Exception :: " + e.Message);
            }
            
            string url = CustomerMgmtDataHost + "/floorplans";

            HTTPResponse resp = null;
            try
            {
                if(pdf != null){
                    resp = await ExecuteFileRequest(url, pdf);
                }
                
            }
            catch (BackendException)
            {
                // Rethrown with its original stack, so backend upload failures reach the caller
                // while file-load failures do not.
                throw;
            }
            
            if (resp != null && IsRespOK(resp.StatusCode)){
                Log.Debug(TAG, ".UploadFloorPlan FloorPlan Id :: " + resp.Content);
                return resp.Content;
            }
            
            return "";
        }
    }
}
