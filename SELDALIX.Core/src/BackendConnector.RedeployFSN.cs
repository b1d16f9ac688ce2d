/*
 * Redeploys a field device by posting its gateway and location as compact JSON to the
 * customer-management host. On success it deletes the local assets of the device's current area
 * and queues each asset the server returns as a redeploy record. It returns "Ok" on success and an
 * empty string otherwise; BackendException is rethrown, while other exceptions are only logged.
 */
using System;
using System.Diagnostics;
using System.Dynamic;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SELDALIX.Core
{
  public partial class BackendConnector : IBackendConnector
  {
    public async Task<string> RedeployFSN(DeviceInstallationDetails device)
    {
      string result = string.Empty;

      try
      {
        Log.Debug(TAG, ".RedeployFSN");

        //To test the loading the application, due to device redeployement is showing previus device
        await Task.Delay(1000);

        dynamic jsonData = new JObject();
        jsonData.gatewayId = device.Gateway.GatewayId;
        jsonData.areaName = device.AreaName;
        jsonData.lat = device.Latitude;
        jsonData.lng = device.Longitude;
        jsonData.address1 = device.Street;
        // The second address line is always sent empty.
        jsonData.address2 = string.Empty;
        jsonData.city = device.Locality;
        jsonData.state = device.State;
        jsonData.zipCode = device.PostalCode;
        jsonData.country = device.CountryName;

        var completeUrl = CustomerMgmtDataHost + "/fsn/redeploy";

        HTTPResponse httpResult = await ExecuteRequest(completeUrl, jsonData.ToString(Formatting.None), "POST");

        // A null response or a non-OK status leaves result empty without throwing.
        if (httpResult != null && IsRespOK(httpResult.StatusCode))
        {
          Log.Debug(TAG, ".RedeployFSN Area");
          RedeployFSNResult resulRedeploy = JsonConvert.DeserializeObject<RedeployFSNResult>(httpResult.Content);

          //Remove all assets from the current area.

          Area areaDelete = string.IsNullOrEmpty(device?.AreaId) ? null : Repository.Instance.GetArea(device.AreaId);

          // Assets are deleted only when the device has an AreaId that the repository resolves;
          // otherwise the old assets stay.
          if(areaDelete != null)
            foreach (var asset in areaDelete.Assets)
              Repository.Instance.DeleteAsset(asset);

          foreach (var asset in resulRedeploy.Assets)
          {
            // Each returned asset is moved into the redeployed area and its position is reset to
            // 0,0 before it is queued.
            asset.OwningAreaId = resulRedeploy.Id;
            asset.X = 0;
            asset.Y = 0;

            var assetToSend = Repository.Instance.ConvertAssetToAssetToSend(asset, Operation.REDEPLOY, resulRedeploy.CustomerId);

            Repository.Instance.InserDeviceToSend(assetToSend, Operation.REDEPLOY, resulRedeploy.CustomerId);
          }

          result = "Ok";
        }
      }
      catch (BackendException bex)
      {
        Log.Debug(TAG, ".RedeployFSN BackendException :: " + bex.Message);
        throw bex;
      }
      catch (Exception e)
      {
        // Deletions already made in the repository stay in place if a later step throws here, and
        // the method still returns an empty string.
        Log.Debug(TAG, ".RedeployFSN Exception :: " + e.Message);
      }

      return result;
    }
  }
}
