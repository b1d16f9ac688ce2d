using System.Collections.Generic;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using Monitor = SELDALIX.Core.Model.Monitor;

namespace SELDALIX.Core.Persistence
{
    /// <summary>
    /// The local store as the app reaches it through Repository.Instance.
    /// </summary>
    public interface IRepository
    {
        string GetSetting(string Key);
        void InitializeDatabase(bool force = false);
        void SetSetting(ConfigurationItem setting);
        bool DataBaseConfigurationReady();
        void DeleteAsset(Asset asset);
        List<Asset> GetAssetsByIds(List<string> assetIds);
        void DumpData();
        void CleanAreaData();
        void CleanDeviceAssetTypeData();
        AssetToSend ConvertAssetToAssetToSend(Asset asset, Operation operation, string customerId = null);
        GatewayToSend ConvertGatewayToGatewayToSend(Gateway device, Operation operation);
        void DeleteAssetToSend(AssetToSend assetToSend);
        void DeleteDeviceAssetType(DeviceAssetType obj);
        void DeleteGateway(Gateway gateway);
        void DeleteGatewayToSend(GatewayToSend gatewayToSend);
        Area GetArea(string areaId);
        /// <summary>
        /// A call GetArea(id) binds to the overload above, because C# prefers a candidate that
        /// needs no default argument; this one is reached only when recursiveChildren is passed.
        /// </summary>
        Area GetArea(string AreaId,bool recursiveChildren= false);
        List<Area> GetAreas(string parentId);
        List<Area> GetAreasByIds(List<string> areaIds);
        List<Area> GetAllAreas();
        Asset GetAssetByMonitoredLocationName(string monitoredLocationName, string areaId);
        Asset GetAssetByMonitorId(string MonitorId);
        Asset GetAssetBySensorId(string SensorId);
        List<AssetStatus> GetAssetsStatuses();
        void CleanAssetsSended();
        List<AssetSended> GetAssetsSended();
        /// <summary>
        /// Overloaded on the argument type with InsertAsset(Asset) below; the static type of the
        /// argument picks which one runs.
        /// </summary>
        void InsertAsset(AssetSended asset);
        List<AssetToSend> GetAssetsToSend();
        AssetToSend GetAssetToSendBySensorId(string SensorId, Operation operation);
        AssetToSend GetAssetToSendBySensorId(string SensorId);
        AssetToSend GetAssetToSendByMonitorId(string MonitorId);
        DeviceAssetType GetDeviceAssetType(string ID);
        List<DeviceAssetType> GetDeviceAssetTypes();
        FloorPlan GetFloorPlan(string floorPlanId);
        List<FloorPlan> GetFloorPlans();
        Gateway GetGatewayByGatewayId(string gatewayId);
        List<GatewayToSend> GetGatewaysToSend();
        List<Gateway> GetGateways();
        GatewayToSend GetGatewayToSendByGatewayId(string GatewayId, Operation operation);
        /// <summary>
        /// device is typed object, so the compiler checks nothing; which types are accepted is up
        /// to the implementation.
        /// </summary>
        void InserDeviceToSend(object device, Operation operation, string customerId = null);
        void InsertArea(Area a);
        void InsertAreas(List<Area> areas);
        void InsertAsset(Asset asset);
        void InsertDeviceAssetType(DeviceAssetType obj);
        void InsertDeviceAssetTypes(List<DeviceAssetType> list);
        int InsertFloorPlan(FloorPlan floorPlan);
        int InsertFloorPlans();
        void InsertGateway(Gateway gateway);
        void InsertRemovedAssetToSend(Asset asset);
        void InsertReplacedAssetToSend(Asset asset, string newSensorId);
        void RevertAsset(AssetToSend assetToSend);
        void RevertGateway(GatewayToSend gatewayToSend);
        void UpdateArea(Area a);
        void UpdateAsset(Asset asset);
        void UpdateAssetToSend(AssetToSend assetToSend);
        void UpdateFloorPlan(FloorPlan floorPlan);
        void UpdateGatewayToSend(GatewayToSend gatewayToSend);
        void InsertMessage(Monitor.MessageSurvey msg);
        void InsertMessages(List<Monitor.MessageSurvey> msg);
        void UpdateMessage(Monitor.MessageSurvey msg);
        /// <summary>
        /// Three GetMessages overloads, by device and time, by device, and all; the argument count
        /// picks one.
        /// </summary>
        Monitor.MessageSurvey GetMessages(string deviceid, string time);
        List<Monitor.MessageSurvey> GetMessages(string deviceid);
        List<Monitor.MessageSurvey> GetMessages();
        void DeleteMessageSurvey(Monitor.MessageSurvey message);
        void DeleteAllMessageSurvey(List<Monitor.MessageSurvey> messages);
        void DeleteSurvey(Monitor.Survey survey);
        int InsertSurvey(Monitor.Survey survey);
        List<Monitor.Survey> GetSurveys();
        Monitor.Survey GetSurvey(int id);
        void InsertPestPacAsset(PestPacAsset asset);
        void DeletePestPacAsset(PestPacAsset asset);
        void DeleteAllPestPacAsset();
        PestPacAsset GetPestPacAsset(string monitorid, string sensorid);
        List<PestPacAsset> GetPestPacAssets();
        void UpdatePestPacAsset(PestPacAsset asset);
        int SaveObject<T>(T objectToBeSaved);
        void InsertObjectWithChildren<T>(T objectToBeSaved);
        void UpdateWithChildren<T>(T objectToBeSaved);
        void UpdateObject<T>(T objectToBeSaved);
        /// <summary>
        /// T must have a public parameterless constructor; recursiveChildren defaults to false.
        /// </summary>
        List<T> GetObjects<T>(bool recursiveChildren=false) where T : new();
        bool IsUnitTest { get; set; }
    }
}
