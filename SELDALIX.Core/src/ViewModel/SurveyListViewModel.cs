/*
 * Builds the list of site surveys for one area by merging surveys saved in the local repository
 * with those the backend returns, and can delete stored survey messages of sent assets. Setting
 * AreaId starts SetListItems, which adds local, editable rows first and read-only backend rows
 * second, then publishes them through ListItems. When the RMS-3728 feature flag reads "mock" and
 * the connector is a BackendConnector, the mock server is switched on only around the backend
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Common;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using FreshMvvm;
using Newtonsoft.Json;

namespace SELDALIX.Core.ViewModel
{
    public class SurveyListViewModel : BaseViewModel
    {
        private Area _rootArea;
        private string _areaid;
        private IBackendConnector _bc;

        public string BreadCrumb { get => _rootArea?.BreadCrumb ?? ""; }

        public SurveyListViewModel()
        {
            Title = "Previous Surveys";
            _bc = FreshIOC.Container.Resolve<IBackendConnector>();
        }
        
        private IList<SiteSurvey> _listItems = new List<SiteSurvey>();
        public IList<SiteSurvey> ListItems
        {
            get => _listItems;
            set => SetProperty(ref _listItems, value);
        }

        public string AreaId
        {
            get => _areaid;
            set
            {
                // The value is stored before SetListItems runs because that method filters on
                // AreaId; its task is not awaited, so the setter returns before the list is
                // rebuilt.
                SetProperty(ref _areaid, value);
                SetListItems();
            }
        }

        /// <summary>
        /// Gets the survey list from saved surveys and from backend
        /// </summary>
        public async Task SetListItems()
        {
            // Rows collect here and are assigned to ListItems once at the end, so bindings see one
            // change instead of one per row.
            var tmplist = new List<SiteSurvey>();

            try
            {
                // add database sites
                foreach (var survey in Repository.Instance.GetSurveys().Where(x => x.AreaId == AreaId))
                {
                    var areaName = Repository.Instance.GetArea(survey.AreaId);
                    
                    // Local surveys are editable and keep their stored Created value; each row
                    // takes AreaId from this view model.
                    tmplist.Add(new SiteSurvey
                        { ReadOnly = false, SurveyId = survey.Id, AreaId = AreaId, Created = survey.Created, Area = areaName.Name, Address = areaName.Address });
                }              
                // backend sites                
                var FF_RMS_3728 = Native.Instance.FeatureFlagsConnector.ldClient.StringVariation("RMS-3728", "off");
                // Mock mode applies only to the concrete BackendConnector; other IBackendConnector
                // implementations are called unchanged.
                if (FF_RMS_3728 == "mock")
                {
                    if(_bc is BackendConnector)
                    {
                        ((BackendConnector)_bc).UseMockServer = true;
                    }
                }
                var array = await _bc.GetAreaSurveys(AreaId);

                if (FF_RMS_3728 == "mock")
                {
                    if(_bc is BackendConnector)
                    {
                        ((BackendConnector)_bc).UseMockServer = false;
                    }
                }
                
                foreach (var savedsurvey in array)
                {
                    var areaName = Repository.Instance.GetArea(savedsurvey.AreaId);
                    
                    // Backend surveys are read-only and their Created timestamp is converted with
                    // CommonFunctions.TimeStampToDateTime; name and address come from the local
                    // area matching the survey's own AreaId.
                    tmplist.Add(new SiteSurvey { 
                        ReadOnly = true, 
                        SurveyId = savedsurvey.Id, 
                        AreaId = AreaId, 
                        Created = CommonFunctions.TimeStampToDateTime(savedsurvey.Created), 
                        Area = areaName.Name,
                        Address = areaName.Address
                    });
                }
            }
            catch (Exception ex)
            {
                
            }
            // This runs after the try block, so if anything throws, the list still gets the rows
            // added before the failure, possibly none.
            ListItems = tmplist;
        }

        /// <summary>
        /// Deletes, one at a time, every survey message of each sent asset in the given area; the
        /// assets themselves stay.
        /// </summary>
        public void RemovePreviousData(string areaid)
        {
            var assets = Repository.Instance.GetAssetsSended().Where(x => x.AreaId == areaid);
            foreach (var asset in assets)
            {
                var messages = Repository.Instance.GetMessages(asset.Id);
                foreach (var message in messages)
                {
                    Repository.Instance.DeleteMessageSurvey(message);
                }
            }
        }
    }
    public class SiteSurvey
    {
        public string AreaId { get; set; }
        public string Area { get; set; }
        public string Address { get; set; }
        public DateTime Created { get; set; }
        public int SurveyId { get; set; }
        public bool ReadOnly { get; set; }
    }
}
