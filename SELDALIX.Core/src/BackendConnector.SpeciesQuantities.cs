/*
 * Posts a monitored location's per-species counts for one device message to the dashboard backend
 * and reports the outcome as a string. Species are split by label into regular and "other" maps,
 * the message's identifying fields are copied into a JSON body, and the body is sent with
 * ExecuteRequest. The result is "Ok" on a successful status, the exception message on failure, and
 * an empty string otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SELDALIX.Core
{
	public partial class BackendConnector : IBackendConnector
	{
		public async Task<string> UpdateSpeciesQuantities(List<Specie> species, MonitoredLocationDetailsPageMessageItemViewModel item)
		{
			Log.Debug(TAG, ".UpdateSpeciesQuantities");
			try
			{
				var speciesDict = new Dictionary<string, int>();
				var otherDict = new Dictionary<string, int>();

				// The label match ignores case, and Add throws on a duplicate name, which lands in
				// the generic catch and returns that exception's message.
				foreach (var specie in species.Where(x => x.label.ToLower() != "other"))
					speciesDict.Add(specie.name, specie.quantity);

				foreach (var specie in species.Where(x => x.label.ToLower() == "other"))
					otherDict.Add(specie.name, specie.quantity);

				dynamic payload = new JObject();

				payload.deviceId = item.Message.Device_ID;

				if (item.Message.BCS_Device_Type != null)
				{
					// Device type picks which message field becomes msgType: 2 uses State, 3 uses
					// ActivityType, and anything else uses Message_Type.
					switch (item.Message.BCS_Device_Type)
					{
						case 1:
							payload.msgType = item.Message.Message_Type;
							break;

						case 2:
							payload.msgType = item.Message.State;
							break;

						case 3:
							payload.msgType = item.Message.ActivityType;
							break;

						default:
							payload.msgType = item.Message.Message_Type;
							break;
					}
				}
				else
				{
					payload.msgType = item.Message.Message_Type;
				}

				payload.msgTimeOfArrival = item.Message.Time_Of_Arrival;

				payload.speciesQuantity = JObject.FromObject(speciesDict);
				payload.otherQuantity = JObject.FromObject(otherDict);

				var relativeUrl = $"{DashboardDataHost}/devicemessages/SELDALIX/v2/{item.MonitoredLocationId}/speciesQuantities";

				HTTPResponse response = await ExecuteRequest(relativeUrl, payload.ToString(Newtonsoft.Json.Formatting.None), "POST");

				if (response != null && IsRespOK(response.StatusCode)){
					return await Task.FromResult("Ok");
				}
			}
			catch (BackendException ex)
			{
				Log.Debug(TAG, $".UpdateSpeciesQuantities BackendException :: {ex.Message}");
				return await Task.FromResult(ex.Message);
			}
			catch (Exception ex)
			{
				Log.Debug(TAG, $".UpdateSpeciesQuantities Exception :: {ex.Message}");
				return await Task.FromResult(ex.Message);
			}

			// Reached when the response is null or its status is not OK.
			return await Task.FromResult(string.Empty);
		}

	}
}
