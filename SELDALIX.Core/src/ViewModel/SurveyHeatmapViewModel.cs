using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using FreshMvvm;
using Newtonsoft.Json.Linq;
using SELDALIX.Core.Dependencies;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// This viewmodel will be used to display and upload the SurveyHeatmap to database.
    /// </summary>
    public class SurveyHeatmapViewModel : BaseViewModel
    {
        private Survey _survey;
        private IEnumerable<MessageSurvey> _messages;
        private IBackendConnector _bc;

        /// <summary>
        /// Holds the survey for both the upload and the detail fetch; the connector comes from the
        /// FreshIOC container.
        /// </summary>
        public SurveyHeatmapViewModel(Survey survey)
        {
            _survey = survey;
            _bc = FreshIOC.Container.Resolve<IBackendConnector>();
        }

        public IEnumerable<MessageSurvey> Messages
        {
            get => _messages;
            set => SetProperty(ref _messages, value);
        }

        /// <summary>
        /// This method will upload the SurveyHeatmap data to the database, and if the upload succeeds it deletes the local survey data.
        /// </summary>
        public async Task UploadSurvey()
        {
            // construct request of RMS to submit heatmap details
            dynamic requestData = new JObject();
            requestData.survey = JObject.FromObject(_survey);
            // Messages must be set before uploading, because they are sent in the request as a
            // JSON array next to the survey.
            requestData.messages = (JArray)JToken.FromObject(_messages);
            
            // get specific flags
            var FF_RMS_3728 = Native.Instance.FeatureFlagsConnector.ldClient.StringVariation("RMS-3728", "off");
            
            // send the mock - if enable
            if (FF_RMS_3728 == "mock")
            {
                // The mock switch only reaches the concrete BackendConnector; other
                // IBackendConnector implementations ignore the flag.
                if(_bc is BackendConnector)
                {
                ((BackendConnector)_bc).UseMockServer = true;
                }
            }
            
            var respSurvey = await _bc.UploadSiteSurvey(_survey.AreaId, requestData);
            
            // disable the mock if set
            if (FF_RMS_3728 == "mock")
            {
                // Switched back after the call so later requests on the same connector reach the
                // real server.
                if(_bc is BackendConnector)
                {
                ((BackendConnector)_bc).UseMockServer = false;
                }
            }
            
            // delete data from local db if success
            if(respSurvey == "Ok")
            {
                // Local messages and the survey are deleted only when the response is exactly
                // "Ok"; any other reply keeps them on the device.
                Repository.Instance.DeleteAllMessageSurvey(_messages.ToList());
                    Repository.Instance.DeleteSurvey(_survey);
            }
        }
        /// <summary>
        /// Fetches the survey's messages from the backend, with the same mock toggle as the upload.
        /// </summary>
        public async Task<List<MessageSurvey>> GetSurveyDetails()
        {
            // check if use the mock server
            var FF_RMS_3728 = Native.Instance.FeatureFlagsConnector.ldClient.StringVariation("RMS-3728", "off");
            // enable the use of the mock
            if (FF_RMS_3728 == "mock")
            {
                if(_bc is BackendConnector)
                {
                    ((BackendConnector)_bc).UseMockServer = true;
                }
            }
            
            var result = await _bc.GetSurveyDetails(_survey);
            
            // disable the use of the mock
            if (FF_RMS_3728 == "mock")
            {
                if(_bc is BackendConnector)
                {
                    ((BackendConnector)_bc).UseMockServer = false;
                }
            }
            return result;
        }
    }
}
