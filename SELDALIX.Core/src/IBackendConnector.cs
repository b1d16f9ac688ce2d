using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.ViewModel;

namespace SELDALIX.Core
{
    /// <summary>
    /// The backend calls, as the app reaches them through FreshIOC.
    /// </summary>
    public interface IBackendConnector
    {
        /// <summary>
        /// Told when the backend answers 410 (the app's API version is no longer supported).
        /// </summary>
        SyncPageViewModel vm { get; set; }

        event BackendConnector.SynchronizationStatusEventHandler SynchronizationProgress;

        Task<AuthenticateResult> Login(AuthenticateRequest request);
        Task<AuthenticateResult> VerifyToken(VerifyTokenRequest authenticationToken);
        Task<ForgotPasswordResult> ForgotPassword(ForgotPasswordRequest request);
        Task<HTTPResponse> UpdatePrivacyPolicy(string email);
        Task<SyncResult> Sync();
        Task<int> SoftSync();
        /// <summary>
        /// Returns void, so callers can neither await it nor observe its failure.
        /// </summary>
        void TrySoftSync(string deviceid, string variant);
        Task<HTTPResponse> SetDeviceVariant(string deviceid, string variant);
        Task<HTTPResponse> EditAssetID(string deviceid, string assetid);
        Task<string> RemoveAsset(AssetToSend asset);
        Task<string> UpdateMonitorLocationSync(AssetToSend asset);
        /// <summary>
        /// Takes the same values as the next overload in another order, ids first here and
        /// coordinates first there; the argument types decide which one runs.
        /// </summary>
        Task<string> UpdateMonitorLocation(string areaId, string monitoredLocationId, double lat, double lng);
        Task<string> UpdateMonitorLocation(double lat, double lng, string areaId, string monitoredLocationId);
        Task<string> MarkAsFalsePositive(string deviceId, string timeOfArrival, bool markAs, string monitoredLocationId);
        Task<string> UpdateSpeciesQuantities(List<Specie> species, MonitoredLocationDetailsPageMessageItemViewModel item);
        Task<string> RedeployFSN(DeviceInstallationDetails device);
        Task<int> RetrieveFSN(DeviceInstallationDetails device);
        Task<string> CreateArea(AreaToSend areaToSend, string floorPlanFileName);
        Task<Tuple<bool, string>> CreateCustomerArea(AreaToSend areaToSend, string fileName);
        Task<IEnumerable<AreaFull>> GetAllAreas(string customerAreaId);
        Task<AreaAddress> GetArea(string customerId, string areaId);
        Task<IEnumerable<Specie>> GetSpecies();
        Task<List<MonitoredLocation>> GetMonitoredLocations(string areaId, string status);
        Task<HeatMapData> GetMonitoredLocationsHistoric(string areaId, DateTime? from, DateTime? to, string deviceVariant, string eventTypeValue, bool sinceLastServiceDate);
        Task<MonitoredLocationDetails> GetMonitoredLocationDetails(string areaId, string monitoredLocationId);
        Task<List<GatewayInArea>> GetGateways(string areaId);
        Task<List<MonitoredLocationMessage>> GetDeviceMessages(bool latest, string sensorId);
        /// <summary>
        /// request is dynamic, so its members are bound at run time and a wrong shape fails only
        /// then.
        /// </summary>
        Task<string> UploadSiteSurvey(String areaId, dynamic request);
        Task<IEnumerable<SavedSurvey>> GetAreaSurveys(string areaId);
        Task<List<MessageSurvey>> GetSurveyDetails(Survey survey);
        Task<List<Issue>> GetOpenIssues();
        Task<bool> CreateServiceDeskTicket(string issueId);
    }
}
