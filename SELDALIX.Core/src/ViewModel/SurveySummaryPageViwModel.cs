/*
 * Shows a survey summary for one device and can push a paired add and remove of that device to the
 * backend. LoadData must run first: it takes the asset from the base class's _device and fills the
 * bound properties from the survey's stored messages. InstallUninstall queues the asset for
 * adding, sends that entry with a remove copy in one batch, and deletes the local asset when the
 * add is not accepted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using Newtonsoft.Json;

namespace SELDALIX.Core.ViewModel
{
    public class SurveySummaryPageViwModel : BaseFloorPlanViewModel
    {
        private Asset _Asset;
        private string _MonitoredLocationName;
        private decimal _SNR;
        private decimal _RSSI;
        private string _DeviceId;
        private string _Status;
        private List<MessageSurvey> _Messages;

        public SurveySummaryPageViwModel()
        {
        }

        /// <summary>
        /// Sends an add and a remove entry for the current asset to the backend; if the add is not accepted the local asset is deleted.
        /// </summary>
        public async Task InstallUninstall()
        {
            var connector = new BackendConnector();
            var assetsToSend = new List<AssetToSend>();

            // The entry is read back by sensor id, so what is sent is what the repository stored.
            Repository.Instance.InserDeviceToSend(_Asset, Operation.ADD, null);
            var assettosend = Repository.Instance.GetAssetToSendBySensorId(_Asset.SensorId);
            if (assettosend != null)
            {
                assetsToSend.Add(assettosend);

                // copy of the entry, used to remove the asset again
                var removeEntry = JsonConvert.DeserializeObject<AssetToSend>(JsonConvert.SerializeObject(assettosend));
                // The JSON round trip gives a separate object, so switching it to REMOVE leaves
                // the ADD entry unchanged; the add goes first in the list.
                removeEntry.Operation = Operation.REMOVE;
                removeEntry.OwningAreaId = assettosend.OwningAreaId;
                removeEntry.CustomerId = assettosend.CustomerId;
                assetsToSend.Add(removeEntry);

                var results = await connector.SentAssetsToBackend(assetsToSend, new SyncProgressEventData());
                var addResult = results.Where(x => x.Operation == Operation.ADD).FirstOrDefault();
                // Any status other than 201 for the add, such as 400, deletes both the local asset
                // and its queued entry.
                if (addResult.StatusCode != 201)
                {
                    Repository.Instance.DeleteAsset(_Asset);
                    Repository.Instance.DeleteAssetToSend(assettosend);
                }
            }
        }

        public void LoadData(Survey survey)
        {
            // Requires _device to be an Asset; the as cast yields null otherwise.
            _Asset = _device as Asset;
            MonitoredLocationName = _Asset.MonitoredLocationName;

            var surveyMessages = Repository.Instance.GetMessages().Where(x => x.SurveyId == survey.Id).ToList();
            if (surveyMessages.Count > 0)
            {
                // The message with the highest Id counts as latest: with Ids 3, 7 and 5, the
                // values come from Id 7.
                var latest = surveyMessages.OrderByDescending(x => x.Id).FirstOrDefault();
                SNR = latest.SNR;
                RSSI = latest.RSSI;
                Status = latest.Status;
            }
            else
            {
                // With no messages for the survey, SNR and RSSI show 0 and Status shows N/A.
                SNR = 0;
                RSSI = 0;
                Status = "N/A";
            }

            DeviceId = _Asset.SensorId;
            Messages = Repository.Instance.GetMessages().Where(x => x.SurveyId == survey.Id).ToList();
        }

        public List<MessageSurvey> Messages
        {
            get => _Messages;
            set => SetProperty(ref _Messages, value);
        }

        public string MonitoredLocationName
        {
            get => _MonitoredLocationName;
            set => SetProperty(ref _MonitoredLocationName, value);
        }

        public decimal SNR
        {
            get => _SNR;
            set => SetProperty(ref _SNR, value);
        }

        public decimal RSSI
        {
            get => _RSSI;
            set => SetProperty(ref _RSSI, value);
        }

        public string DeviceId
        {
            get => _DeviceId;
            set => SetProperty(ref _DeviceId, value);
        }

        public string Status
        {
            get => _Status;
            set => SetProperty(ref _Status, value);
        }
    }
}
