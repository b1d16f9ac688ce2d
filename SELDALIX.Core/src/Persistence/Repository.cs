/*
 * Wraps one SQLite connection as the app's local store. It creates, resets or migrates the tables
 * listed in TableClassTypes, and offers typed lookups, inserts, updates and deletes for areas,
 * assets, gateways, floor plans, settings, surveys and pending device changes. Callers reach it
 * through the static Instance, whose getter opens the connection on first use. Most reads and
 * writes go through the generic helpers at the end, which serialize access with one static lock,
 * log failures and rethrow. Pending changes are kept as AssetToSend and GatewayToSend rows tagged
 * with an Operation, which the converter methods build from local Asset and Gateway objects.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using SELDALIX.Core.Dependencies;
using SQLite;
using SQLiteNetExtensions.Extensions;
using SELDALIX.Core.Model;
using SELDALIX.Core.Util;
using SELDALIX.Core.Model.Enums;
using Monitor = SELDALIX.Core.Model.Monitor;

namespace SELDALIX.Core.Persistence
{
    /// <summary>
    /// Callers normally use the static Instance rather than constructing one, because only the
    /// Instance getter assigns a connection.
    /// </summary>
    public class Repository : IRepository
    {
        #region members 
        private static readonly string TAG = "Repository";
        /// <summary>
        /// Set lazily by the Instance getter from the platform SQLite provider; every database
        /// method here dereferences it.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// Every model type that gets its own table. CreateDataBase, DropDataBase and
        /// MigrateDatabase each walk this array in order, so a persisted type that is missing here
        /// never gets a table.
        /// </summary>
        private readonly Type[] TableClassTypes = { 
            typeof (Area),
            typeof (Gateway),
            typeof (Asset),
            typeof (AssetStatus),
            typeof (GatewayToSend),
            typeof (AssetToSend),
            typeof (FloorPlan),
            typeof (ConfigurationItem),
            typeof (DeviceAssetType),
            typeof (AssetSended), 
            typeof (Monitor.Survey),
            typeof (Monitor.MessageSurvey),
            typeof (PestPacAsset)
        } ;
        private bool _isunittest = false;
        /// <summary>
        /// Static, so all instances share it; the generic helpers at the end hold it around each
        /// connection call. Calls that use _connection directly, such as Table&lt;T&gt;() and the
        /// DeleteAll calls in the Clean methods, do not take it.
        /// </summary>
        private static object locker = new object();
        #endregion

        #region getters setters
        public string GetSetting(string Key)
        {
            // The key is passed to GetObject as the ConfigurationItem primary key without
            // recursive loading. A null key throws ArgumentNullException there, and a missing row
            // comes back as null, so the method returns null.
            ConfigurationItem configurationItem = GetObject<ConfigurationItem>(Key,false);
            return configurationItem?.Value;
        }
        #endregion
        #region inits
        /// <summary>
        /// Chooses between a full reset and a migration, using the Area table as the probe. If Area
        /// has no columns (the table is absent) or reading its schema throws, force is switched on.
        /// A forced run drops every table except ConfigurationItem and recreates them; otherwise
        /// MigrateDatabase runs CreateTable again on each type.
        /// </summary>
        public void InitializeDatabase(bool force = false)
        {
            

            Log.Debug(TAG, "InitializeDatabase Start");
            try
            {
                // GetTableInfo lists the columns of an existing table, so an empty result means
                // Area has never been created.
                var areaColumns = _connection.GetTableInfo("Area");
                if (areaColumns.Count == 0)
                {
                    Log.Debug(TAG, "InitializeDatabase No columns in table, need to reinit DB.");
                    force = true;
                }
            }
            catch(SQLiteException)
            {
                Log.Debug(TAG, "InitializeDatabase Table not found, need to reinit DB.");
                force = true;
            }
            if(force)
            {
                Log.Debug(TAG, "InitializeDatabase Cleaning and Creating");
                DropDataBase();
                CreateDataBase();
            }
            else
            {
                MigrateDatabase();
            }
            Log.Debug(TAG, "InitializeDatabase End");
           
        }
        #endregion

        #region SetSetting
        public void SetSetting(ConfigurationItem setting)
        {
            Log.Debug(TAG, "SetSetting " + setting.ToString());
            // SaveObject inserts or replaces by primary key, so saving a key that already exists
            // overwrites its value.
            SaveObject(setting);
        }
        #endregion
        #region tables

        /// <summary>
        /// Creates one table per entry of TableClassTypes. For a table that already exists,
        /// sqlite-net's CreateTable keeps its rows and adds any mapped columns it lacks, which is
        /// why ConfigurationItem keeps its rows through a reset.
        /// </summary>
        private void CreateDataBase()
        {
            Log.Debug(TAG, "CreateDataBase");
            foreach (var table in TableClassTypes)
            {
                Log.Debug(TAG, "Creating " + table.Name);
                _connection.CreateTable(table);
            }
        }
        /// <summary>
        /// Drops every table in TableClassTypes that currently exists, except ConfigurationItem, so
        /// stored settings outlive a reset. A table with an empty column list does not exist and is
        /// skipped.
        /// </summary>
        private void DropDataBase()
        {
            Log.Debug(TAG, "CleanDataBase");
            foreach (var table in TableClassTypes)
            {                

                if (_connection.GetTableInfo(table.Name).Count == 0)
                    continue;

                try
                {
                    if (table.Name.Equals("ConfigurationItem"))
                        continue;
                }
                catch(SQLiteException)
                {

                }

                Log.Debug(TAG, "Delete " + table.Name);
                // DropTable takes the table mapping, which is obtained here from the model type.
                _connection.DropTable(_connection.GetMapping(table));
            }
        }

        /// <summary>
        /// Runs CreateTable for each type, which creates missing tables and adds missing columns to
        /// existing ones. If any call throws SQLiteException, the whole schema falls back to the
        /// drop-and-create reset that InitializeDatabase uses.
        /// </summary>
        private void MigrateDatabase()
        {
            Log.Debug(TAG, "MigrateDatabase");

            try
            {

                foreach (var table in TableClassTypes)
                {
                    Log.Debug(TAG, "MigrateTable "+table.Name);
                    _connection.CreateTable(table);
                }
            }
            catch(SQLiteException e)
            {
                Log.Exception(TAG, "Migration failed.", e);
                DropDataBase();
                CreateDataBase();
            }
        }

        /// <summary>
        /// Returns true once the ConfigurationItem table exists, judged by it having at least one
        /// column; its rows are not counted.
        /// </summary>
        public bool DataBaseConfigurationReady()
        {
            if (_connection.GetTableInfo("ConfigurationItem").Count == 0)
                return false;
            return true;
        }

        #endregion

        #region Asset

        public void DeleteAsset(Asset asset)
        {
            DeleteObject<Asset>(asset);
        }

        public List<Asset> GetAssetsByIds(List<string> assetIds)
        {
            // Matches on MonitorId. One ? placeholder is emitted per id and the ids are bound as
            // parameters, so three ids give in (?,?,?).
            var assets = _connection.Query<Asset>("SELECT * from Asset where MonitorId in (" + string.Join(",", assetIds.Select(x => "?")) + ") ", assetIds.Cast<object>().ToArray());
            // Names that parse as integers sort first in numeric order. All other names get
            // int.MaxValue as their key, so they come after, and ThenBy orders them by name. For
            // example, 10, 2, B, A sort as 2, 10, A, B.
            var realAssets= assets.OrderBy(x => {
                var isNumber = int.TryParse(x.MonitoredLocationName, out int y);
                return (isNumber ? y : int.MaxValue);
            }).ThenBy(x => x.MonitoredLocationName).ToList();

            return realAssets;
        }

        #endregion
        #region Dumps
        /// <summary>
        /// Writes every area, asset and gateway row (local and pending) to the debug log, then the
        /// row counts of eight tables. Each table listed is loaded fully into memory first.
        /// </summary>
        public void DumpData()
        {
            foreach (var area in GetObjects<Area>())
            {
                Log.Debug(TAG, "Area    : " + area.ToString());
            }
            foreach (var asset in GetObjects<AssetToSend>())
            {
                Log.Debug(TAG, "AssetToSend : " + asset.ToString());
            }
            foreach (var asset in GetObjects<Asset>())
            {
                Log.Debug(TAG, "Asset : " + asset.ToString());
            }
            foreach (var gateway in GetObjects<GatewayToSend>())
            {
                Log.Debug(TAG, "GatewayToSend : " + gateway.ToString());
            }
            foreach (var gateway in GetObjects<Gateway>())
            {
                Log.Debug(TAG, "Gateway : " + gateway.ToString());
            }
            Log.Debug(TAG, "Areas              : " + _connection.Table<Area>().Count());
            Log.Debug(TAG, "Assets             : " + _connection.Table<Asset>().Count());
            Log.Debug(TAG, "AssetStatuses      : " + _connection.Table<AssetStatus>().Count());
            Log.Debug(TAG, "AssetToSend        : " + _connection.Table<AssetToSend>().Count());
            Log.Debug(TAG, "Gateways           : " + _connection.Table<Gateway>().Count());
            Log.Debug(TAG, "GatewayToSends     : " + _connection.Table<GatewayToSend>().Count());
            Log.Debug(TAG, "ConfigurationItems : " + _connection.Table<ConfigurationItem>().Count());
            Log.Debug(TAG, "DeviceAssetTypes   : " + _connection.Table<DeviceAssetType>().Count());
        }
        #endregion
        #region Clean
        /// <summary>
        /// Empties the Area, Asset and Gateway tables only. Pending AssetToSend and GatewayToSend
        /// rows, floor plans and settings are left in place.
        /// </summary>
        public void CleanAreaData()
        {
            Log.Debug(TAG, ".CleanAreaData :: Wipe Areas");
            _connection.DeleteAll<Area>();
            Log.Debug(TAG, ".CleanAreaData :: Wipe Assets");
            _connection.DeleteAll<Asset>();
            Log.Debug(TAG, ".CleanAreaData :: Wipe Gateways");
            _connection.DeleteAll<Gateway>();
            
        }
        public void CleanDeviceAssetTypeData()
        {
            _connection.DeleteAll<DeviceAssetType>();
        }
        #endregion
        #region Converters
        /// <summary>
        /// Builds a pending change from a local asset without saving it. It copies identity and
        /// position fields and stamps the local current time and the given Operation. When
        /// customerId is null or empty, the owning area is loaded and its CustomerId is used, so
        /// that area has to exist for the lookup to yield a value.
        /// </summary>
        public AssetToSend ConvertAssetToAssetToSend(Asset asset, Operation operation, string customerId = null)
        {
            var assetToSend = new AssetToSend()
            {
                MonitoredLocationName = asset.MonitoredLocationName,
                SensorId = asset.SensorId,
                MonitorId = asset.MonitorId,
                OwningAreaId = asset.OwningAreaId,
                DeviceVariant = asset.DeviceVariant,
                X = asset.X,
                Y = asset.Y,
                Latitude = asset.Latitude,
                Longitude =  asset.Longitude,
                Comment = asset.Comment,
                Timestamp = DateTime.Now,
                InstallationMode = asset.InstallationMode,
                Operation = operation
            };

            if (string.IsNullOrEmpty(customerId))
            {
                // Resolves to the one-argument GetArea, which loads the area with recursive
                // children.
                Area area = GetArea(asset.OwningAreaId);
                assetToSend.CustomerId = area.CustomerId;
            }
            else
            {
                assetToSend.CustomerId = customerId;
            }

            return assetToSend;
        }
        
        /// <summary>
        /// Follows the same pattern as the asset converter, except that the customer id always
        /// comes from the owning area, which has to exist.
        /// </summary>
        public GatewayToSend ConvertGatewayToGatewayToSend(Gateway device, Operation operation)
        {
            var area = GetArea(device.OwningAreaId);
            var gatewayToSend = new GatewayToSend()
            {
                GatewayId = device.GatewayId,
                OwningAreaId = device.OwningAreaId,
                DeviceType = device.DeviceType,
                DeviceVariant = device.DeviceVariant,
                X = device.X,
                Y = device.Y,
                Longitude = device.Longitude,
                Latitude = device.Latitude,
                Comment = device.Comment,
                CustomerId = area.CustomerId,
                Timestamp = DateTime.Now,
                Operation = operation
            };

            return gatewayToSend;
        }
        #endregion
        #region Deletes
        public void DeleteAssetToSend(AssetToSend assetToSend)
        {
            DeleteObject<AssetToSend>(assetToSend);
        }

        public void DeleteDeviceAssetType(DeviceAssetType obj)
        {
            DeleteObject<DeviceAssetType>(obj);
        }

        public void DeleteGateway(Gateway gateway)
        {
            DeleteObject<Gateway>(gateway);
        }
        public void DeleteGatewayToSend(GatewayToSend gatewayToSend)
        {
            DeleteObject<GatewayToSend>(gatewayToSend);
        }
        #endregion Deletes

        #region Get
        /// <summary>
        /// With a single argument, C# picks this overload over the one with an optional flag. So
        /// GetArea(id) always loads children recursively, while GetArea(id, false) does not.
        /// </summary>
        public Area GetArea(string areaId)
        {
            return GetObject<Area>(areaId, true);
        }

        public Area GetArea(string AreaId,bool recursiveChildren= false)
        {
            return GetObject<Area>(AreaId, recursiveChildren);
        }

        /// <summary>
        /// Returns the direct children of parentId, or the root areas (those with no ParentAreaId)
        /// when parentId is null. All areas are loaded and sorted by Name first; Where keeps that
        /// order, so the result stays name-sorted. Parent ids are compared exactly and
        /// case-sensitively.
        /// </summary>
        public List<Area> GetAreas(string parentId)
        {
            
            var areas = GetObjects<Area>().OrderBy(o => o.Name).ToList();
            
            Log.Debug(TAG, string.Format("Getting areas, got #{0}", areas.Count));

            if (parentId == null)
            {
                areas = areas.Where(arg => arg.ParentAreaId == null).ToList();
                Log.Debug(TAG, string.Format("Getting areas, filtered with no parentId #{0}", areas.Count));
            }
            else
            {
                areas = areas.Where(arg => parentId.Equals(arg.ParentAreaId)).ToList();
                Log.Debug(TAG, string.Format("Getting areas, filtered with parentId {0} #{1}", parentId, areas.Count));
            }

            return areas;
        }

        public List<Area> GetAreasByIds(List<string> areaIds)
        {
            return null;
        }
        public List<Area> GetAllAreas()
        {
            return _connection.Table<Area>().ToList();
        }
        public Asset GetAssetByMonitoredLocationName(string monitoredLocationName, string areaId)
        {
            // Reads the whole Asset table into memory and returns the first asset whose name and
            // owning area id both match exactly, or null.
            var assets = _connection.Table<Asset>().ToList();
            var a = assets.Where(x => x.MonitoredLocationName.Equals(monitoredLocationName) && x.OwningAreaId.Equals(areaId)).FirstOrDefault();
            return a;
        }
        public Asset GetAssetByMonitorId(string MonitorId)
        {
            var assets = _connection.Table<Asset>().ToList();
            // The static string.Equals accepts a null MonitorId on either side, and the comparison
            // ignores case under the current culture.
            var a = assets.FirstOrDefault(arg => string.Equals(arg.MonitorId, MonitorId, StringComparison.CurrentCultureIgnoreCase));
            return a;
        }
        public Asset GetAssetBySensorId(string SensorId)
        {
            var assets = _connection.Table<Asset>().ToList();
            // Ignores case under the current culture. The stored SensorId is the receiver of
            // Equals, so each row scanned needs a non-null SensorId.
            var a = assets.FirstOrDefault(arg => arg.SensorId.Equals(SensorId, StringComparison.CurrentCultureIgnoreCase));
            return a;
        }
        
        

        public List<AssetStatus> GetAssetsStatuses()
        {
            return GetObjects<AssetStatus>();
        }
        public void CleanAssetsSended()
        {
            _connection.DeleteAll<AssetSended>();
        }
        public List<AssetSended> GetAssetsSended()
        {
            return GetObjects<AssetSended>();
        }
        public void InsertAsset(AssetSended asset)
        {
            // Writes the AssetSended row with plain insert-or-replace rather than the
            // children-aware insert that the Asset overload uses.
            SaveObject<AssetSended>(asset);
        }

        public List<AssetToSend> GetAssetsToSend()
        {
            return GetObjects<AssetToSend>();
        }
        /// <summary>
        /// Finds the pending entry for a sensor with a specific Operation; InsertRemovedAssetToSend
        /// uses it to detect a pending ADD.
        /// </summary>
        public AssetToSend GetAssetToSendBySensorId(string SensorId, Operation operation)
        {
            var assetsToSend = _connection.Table<AssetToSend>().ToList();            
            var a = assetsToSend.FirstOrDefault(arg => arg.SensorId.Equals(SensorId, StringComparison.CurrentCultureIgnoreCase) && arg.Operation.Equals(operation));
            return a;
        }
        public AssetToSend GetAssetToSendBySensorId(string SensorId)
        {
            var assetsToSend = _connection.Table<AssetToSend>().ToList();
            var a = assetsToSend.FirstOrDefault(arg => arg.SensorId.Equals(SensorId, StringComparison.CurrentCultureIgnoreCase));
            return a;
        }
        public AssetToSend GetAssetToSendByMonitorId(string MonitorId)
        {
            var assetsToSend = _connection.Table<AssetToSend>().ToList();
            var a = assetsToSend.FirstOrDefault(arg => arg.MonitorId.Equals(MonitorId, StringComparison.CurrentCultureIgnoreCase));
            return a;
        }
        public DeviceAssetType GetDeviceAssetType(string ID)
        {
            var obj = GetDeviceAssetTypes();
            // Loads every DeviceAssetType and matches ID with ordinal ==; returns null when none
            // matches.
            var devAssetType = obj.FirstOrDefault(x => x.ID == ID);
            return devAssetType;
            
        }
        public List<DeviceAssetType> GetDeviceAssetTypes()
        {
            var a = GetObjects<DeviceAssetType>();
            return a.ToList();
        }

        public FloorPlan GetFloorPlan(string floorPlanId)
        {          
            var floorplans = GetFloorPlans();
            // Matches FloorPlanId exactly over all stored floor plans.
            return floorplans.FirstOrDefault(x => x.FloorPlanId.Equals(floorPlanId));
        }
        /// <summary>
        /// On any failure the exception message is logged and null is returned instead of a list.
        /// </summary>
        public List<FloorPlan> GetFloorPlans()
        {
            try
            {
                Log.Debug(TAG, "Getting floor plans");
                return GetObjects<FloorPlan>(); 
            }
            catch(Exception e)
            {
                Log.Debug(TAG, "Getting floor plans exception " + e.Message); 
            }
            return null;
        }
        public Gateway GetGatewayByGatewayId(string gatewayId)
        {
            var gateways = _connection.Table<Gateway>().ToList();
            var a = gateways.FirstOrDefault(arg => arg.GatewayId.Equals(gatewayId, StringComparison.CurrentCultureIgnoreCase));
            return a;
        }
        public List<GatewayToSend> GetGatewaysToSend()
        {
            return GetObjects<GatewayToSend>();
        }
        public List<Gateway> GetGateways()
        {
            return GetObjects<Gateway>();
        }
        public GatewayToSend GetGatewayToSendByGatewayId(string GatewayId, Operation operation)
        {
            var gateways = _connection.Table<GatewayToSend>().ToList();
            var a = gateways.FirstOrDefault(arg => arg.GatewayId.Equals(GatewayId, StringComparison.CurrentCultureIgnoreCase) && arg.Operation.Equals(operation));
            return a;
        }
        #endregion Get
        #region Inserts
        /// <summary>
        /// Queues a pending change for whatever device object is passed. Asset and Gateway objects
        /// are converted first, and the customerId argument reaches only the asset converter.
        /// AssetToSend and GatewayToSend objects are stored as given, and any other type is ignored
        /// without error.
        /// </summary>
        public void InserDeviceToSend(object device, Operation operation, string customerId = null)
        {
            if (device is Asset)
            {
                //  Convert Asset to AssetToSend
                var assetToSend = ConvertAssetToAssetToSend(device as Asset, operation, customerId);
                //  Save AssetToSend
                InsertObjectWithChildren<AssetToSend>(assetToSend);
            }
            else if (device is Gateway)
            {
                // convert to Gateway to Gateway To Send
                var gatewayToSend = ConvertGatewayToGatewayToSend(device as Gateway,operation);
                // Save GatwayToSend
                InsertObjectWithChildren<GatewayToSend>(gatewayToSend);
            }
            else if (device is GatewayToSend)
            {
                InsertObjectWithChildren<GatewayToSend>(device as GatewayToSend);
            }
            else if (device is AssetToSend)
            {
                InsertObjectWithChildren<AssetToSend>(device as AssetToSend);
            }
        }
        public void InsertArea(Area a)
        {         
            SaveObject<Area>(a);
        }
        /// <summary>
        /// Saves each top-level area and, through InsertAreasRecursively, its assets, gateways and
        /// active subareas. Existing rows are replaced, not cleared; emptying the tables is left to
        /// CleanAreaData.
        /// </summary>
        public void InsertAreas(List<Area> areas)
        {
            
            Log.Debug(TAG, ".InsertAreas Inserting Everything!");
            foreach (var a in areas)
            {

                Log.Debug(TAG, ".InsertAreas Inserting " + a.ToString());
                InsertAreasRecursively(a);
            }
        }
        public void InsertAsset(Asset asset)
        {
            // An asset without OwningAreaId is rejected with DataMisalignedException before
            // anything is written.
            if (asset.OwningAreaId == null)
                throw new System.DataMisalignedException("Asset has no parent Area " + asset.SensorId);
            
            InsertObjectWithChildren<Asset>(asset);
        }
        public void InsertDeviceAssetType(DeviceAssetType obj)
        {
            SaveObject<DeviceAssetType>(obj);
        }
        public void InsertDeviceAssetTypes(List<DeviceAssetType> list)
        {
            // All is used only as a loop here: the lambda always returns true, so every item is
            // saved.
            list.All(x => {
              
                SaveObject<DeviceAssetType>(x);
              
                return true;
            });
        }

        public int InsertFloorPlan(FloorPlan floorPlan)
        {
            // Returns SaveObject's affected row count from insert-or-replace.
            return SaveObject<FloorPlan>(floorPlan);
        }
        /// <summary>
        /// Reconciles stored floor plans with the FloorPlanId values that areas reference, and
        /// returns how many referenced ids were not stored beforehand. Example: stored A and B,
        /// areas referencing B, C and C. A is deleted, B gets its Url and IsDownloaded refreshed, C
        /// is inserted with IsDownloaded false, and the result is 2 because duplicates are counted.
        /// </summary>
        public int InsertFloorPlans()
        {
            var floorplans = GetFloorPlans();
            var areas = GetObjects<Area>();
            
            var allnewfloorplans = areas.Where(x => x.FloorPlanId != null).Select(x => x.FloorPlanId).ToList();

            // Stored plans that no area references any more; they are deleted after the loop.
            var floorplanstodel = floorplans.Where(x => !allnewfloorplans.Contains(x.FloorPlanId)).ToList();
            
            var allstored = floorplans.Select(z => z.FloorPlanId).ToList();
            // Referenced ids missing from the snapshot above. The query is lazy but reads only
            // allstored and allnewfloorplans, so the inserts below do not change the count.
            var floorplanstoDl = allnewfloorplans.Where(z => !allstored.Contains(z));

            foreach(var area in areas)
            {
                Log.Debug(TAG, ".InsertFloorPlans " + area.Id);
                if(!string.IsNullOrEmpty(area.FloorPlanId))
                {
                    // Searches the snapshot loaded at the start, so a second area sharing a new id
                    // also takes the insert branch.
                    var found = floorplans.FirstOrDefault(x => x.FloorPlanId.Equals(area.FloorPlanId));
                    if (found == null)
                    {
                        Log.Debug(TAG, ".InsertFloorPlans Inserting FloorPlan for " + area.Id);
                        var fp = new FloorPlan() { FloorPlanId = area.FloorPlanId, Url = area.FloorPlanUrl, IsDownloaded=false };
                        Repository.Instance.InsertFloorPlan(fp);
                    }
                    else
                    {
                        found.Url = area.FloorPlanUrl;               
                        // IsDownloaded follows whether the image exists locally, looked up under
                        // the id with every slash removed, so plans/7 is checked as plans7.
                        if (!SELDALIX.Core.Dependencies.Native.Instance.StoreData.ImageExist(area.FloorPlanId.Replace("/","")))                        
                        {
                            found.IsDownloaded = false;
                        }
                        else
                        {
                            found.IsDownloaded = true;
                        }

                        Repository.Instance.InsertFloorPlan(found);                          
                       
                        Log.Debug(TAG, ".InsertFloorPlans FloorPlan in DB already for " + area.Id);
                    }
                }
                else
                {
                    Log.Debug(TAG, ".InsertFloorPlans No floorplan for area " + area.Id);                    
                }
            }

            foreach(var todel in floorplanstodel)
            {
                DeleteObject<FloorPlan>(todel);
            }
            return floorplanstoDl.Count();
           

        }
        public void InsertGateway(Gateway gateway)
        {
            // Follows the same rule as InsertAsset: a gateway with no owning area is rejected
            // before any write.
            if (gateway.OwningAreaId == null)
                throw new System.DataMisalignedException( string.Format("{0} has no parent Area {1}", typeof(Gateway), gateway.GatewayId));

            InsertObjectWithChildren<Gateway>(gateway);
        }
        /// <summary>
        /// Records an asset removal. If the asset still has a pending ADD, the two cancel out: the
        /// pending ADD row and the local asset row are deleted and nothing new is queued. Otherwise
        /// a REMOVE entry is queued with the customer taken from the owning area, and the local
        /// Asset row is kept.
        /// </summary>
        public void InsertRemovedAssetToSend(Asset asset)
        {
            // first check if this is an asset ADD operation that needs to be canceled, rather than sending another operation to api
            var foundAssetToSend = GetAssetToSendBySensorId(asset.SensorId, Operation.ADD);
            if (foundAssetToSend != null)
            {
                // remove from assets to send
                DeleteAssetToSend(foundAssetToSend);
                // remove from assets
                Instance.DeleteAsset(asset);
                // time to call it a day as this was just a add/remove situation
                return;
            }

            //  Convert Asset to AssetToSend
            var assetToSend = ConvertAssetToAssetToSend( asset, Operation.REMOVE);
            //  Save AssetToSend
            InsertObjectWithChildren<AssetToSend>(assetToSend);
           

        }

        /// <summary>
        /// Queues a REPLACE that carries the new sensor id alongside the old one; the local Asset
        /// row is not changed here.
        /// </summary>
        public void InsertReplacedAssetToSend(Asset asset, string newSensorId)
        {
            var assetToSend = ConvertAssetToAssetToSend(asset, Operation.REPLACE);
            assetToSend.NewSensorId = newSensorId;
            InsertObjectWithChildren<AssetToSend>(assetToSend);            
        }
        public void RevertAsset(AssetToSend assetToSend)
        {
            var area = GetArea(assetToSend.OwningAreaId);
            var asset = new Asset()
            {
                MonitoredLocationName = assetToSend.MonitoredLocationName,
                SensorId = assetToSend.SensorId,
                MonitorId = assetToSend.MonitorId,
                OwningAreaId = assetToSend.OwningAreaId, 
                DeviceType = assetToSend.DeviceType,
                DeviceVariant = assetToSend.DeviceVariant,
                X = assetToSend.X,
                Y = assetToSend.Y,
                Comment = assetToSend.Comment
            };

            // Writes the passed pending entry back through insert-or-replace with children.
            InsertObjectWithChildren<AssetToSend>(assetToSend);
        }
        public void RevertGateway(GatewayToSend gatewayToSend)
        {
            var area = GetArea(gatewayToSend.OwningAreaId);
            var gateway = new Gateway()
            {
                GatewayId = gatewayToSend.GatewayId,
                OwningAreaId = gatewayToSend.OwningAreaId,
                DeviceType = gatewayToSend.DeviceType,
                DeviceVariant = gatewayToSend.DeviceVariant,
                X = gatewayToSend.X,
                Y = gatewayToSend.Y,
                Comment = gatewayToSend.Comment
            };
            // Writes the passed pending gateway entry back through insert-or-replace with
            // children.
            InsertObjectWithChildren<GatewayToSend>(gatewayToSend);
        }
        #endregion Inserts
        #region Updates
        
        public void UpdateArea(Area a)
        {
            // UpdateObject goes through UpdateWithChildren, which also updates the object's mapped
            // relationships.
            UpdateObject<Area>(a);
        }
        public void UpdateAsset(Asset asset)
        {
            UpdateObject<Asset>(asset);
        }
        public void UpdateAssetToSend(AssetToSend assetToSend)
        {
            UpdateObject<AssetToSend>(assetToSend);
        }
        public void UpdateFloorPlan(FloorPlan floorPlan)
        {
            UpdateObject<FloorPlan>(floorPlan);
        }
        public void UpdateGatewayToSend(GatewayToSend gatewayToSend)
        {
            UpdateObject<GatewayToSend>(gatewayToSend);
        }
        #endregion

        /// <summary>
        /// Saves one area, then its assets, then its active subareas, depth first. Each asset is
        /// handled by its DeviceVariant. Blank variants are skipped, and GATEWAY in any letter case
        /// becomes a Gateway whose GatewayId is the asset's SensorId. A variant equal to a stored
        /// DeviceAssetType ID is inserted as an Asset, and any other variant is skipped, so device
        /// asset types have to be stored before areas.
        /// </summary>
        private void InsertAreasRecursively(Area area)
        {
            SaveObject(area);
            foreach (var asset in area.Assets)
            {
                if (!string.IsNullOrWhiteSpace(asset.DeviceVariant))
                {
                    // Reads the DeviceAssetType table again for every asset; the ID match is exact
                    // and case-sensitive.
                    if(Instance.GetDeviceAssetTypes().Exists(x => x.ID.Equals(asset.DeviceVariant)) && !asset.DeviceVariant.ToUpper().Equals("GATEWAY"))
                    { 
                        asset.OwningAreaId = area.Id;
                        Log.Debug(TAG, ".InsertAreas Inserting Asset " + asset.ToString());
                        InsertAsset(asset);
                    }
                    else if (asset.DeviceVariant.ToUpper().Equals("GATEWAY"))
                    {
                        var gateway = new Gateway() { OwningAreaId = area.Id, Comment = asset.Comment, DeviceVariant = asset.DeviceVariant, GatewayId = asset.SensorId, X = asset.X, Y = asset.Y, Longitude = asset.Longitude, Latitude =  asset.Latitude };
                        Log.Debug(TAG, ".InsertAreas Inserting Gateway " + gateway.ToString());
                        InsertGateway(gateway);
                    }
                }
            }
            IEnumerable<Area> subAreas = null;
            try
            {
                // Keeps only subareas whose Status is exactly active. A null Areas list or a
                // subarea without Status raises NullReferenceException, which is logged and
                // rethrown as BackendException; areas saved before that point remain in the
                // database.
                subAreas = area.Areas.Where(o => o.Status.Equals("active")).ToList();
            } catch (System.NullReferenceException e)
            {
                Log.Exception(TAG, ".InsertAreasRecursively Fatal failure during Sync ", e);                
                throw new BackendException("Status is not set in the object.",e);
            };
            if (subAreas != null)
            {
                foreach (var a in subAreas)
                {
                    // The parent link is set before the recursive call saves the child, so every
                    // stored subarea points at this area.
                    a.ParentAreaId = area.Id;
                    Log.Debug(TAG, ".InsertAreas Inserting " + a.ToString());
                    InsertAreasRecursively(a);
                }
            }
            
            
            
        }

        #region Messages

        
        public void InsertMessage(Monitor.MessageSurvey msg)
        {
            InsertObjectWithChildren<Monitor.MessageSurvey>(msg);
        }
        /// <summary>
        /// Replaces the whole MessageSurvey set: every existing row is deleted, then each item is
        /// inserted. The delete and each insert take the lock separately, so other locked calls can
        /// run in between.
        /// </summary>
        public void InsertMessages(List<Monitor.MessageSurvey> msg)
        {
            DeleteAllObjects<Monitor.MessageSurvey>();
            foreach(var item in msg)
            {
                InsertObjectWithChildren<Monitor.MessageSurvey>(item);
            }

        }
        public void UpdateMessage(Monitor.MessageSurvey msg)
        {
            UpdateWithChildren<Monitor.MessageSurvey>(msg);
        }
        public Monitor.MessageSurvey GetMessages(string deviceid, string time)
        {
            
            // Loads every message and returns the first whose device id and arrival time both
            // equal the arguments (ordinal comparison), or null.
            return GetObjects<Monitor.MessageSurvey>().Where(x => x.Device_ID == deviceid && x.Time_Of_Arrival == time).FirstOrDefault();
        }
        public List<Monitor.MessageSurvey> GetMessages(string deviceid)
        {
            
            return GetObjects<Monitor.MessageSurvey>().Where(x => x.Device_ID == deviceid).ToList();
        }
        
        public List<Monitor.MessageSurvey> GetMessages()
        {
            return GetObjects<Monitor.MessageSurvey>();
        }
        public void DeleteMessageSurvey(Monitor.MessageSurvey message)
        {
            DeleteObject<Monitor.MessageSurvey>(message);
        }

        public void DeleteAllMessageSurvey(List<Monitor.MessageSurvey> messages)
        {
            foreach(var item in messages)
            {
                DeleteObject<Monitor.MessageSurvey>(item);
            }
        }

        public void DeleteSurvey(Monitor.Survey survey)
        {
            DeleteObject<Monitor.Survey>(survey);
        }

        public int InsertSurvey(Monitor.Survey survey)
        {            
            InsertObjectWithChildren<Monitor.Survey>(survey);
            // Returns the highest Id in the Survey table after the insert, which is taken to be
            // the new survey's id.
            return GetObjects<Monitor.Survey>().Max(x => x.Id);
        }

        public List<Monitor.Survey> GetSurveys()
        {            
            return GetObjects<Monitor.Survey>();
        }

        public Monitor.Survey GetSurvey(int id)
        {
            // Loads all surveys and filters in memory; returns null when none has this id.
            return GetObjects<Monitor.Survey>().Where(x => x.Id == id).FirstOrDefault();
        }
        #endregion

        #region PestPacAssets

        public void InsertPestPacAsset(PestPacAsset asset)
        {
            InsertObjectWithChildren<PestPacAsset>(asset);
        }
        public void DeletePestPacAsset(PestPacAsset asset)
        {
            DeleteObject<PestPacAsset>(asset);
        }
        public void DeleteAllPestPacAsset()
        {
            DeleteAllObjects<PestPacAsset>();
        }

        public PestPacAsset GetPestPacAsset(string monitorid, string sensorid)
        {
            // Both MonitorId and SensorId must match exactly, otherwise the result is null.
            return GetObjects<PestPacAsset>().Where(x => x.MonitorId == monitorid && x.SensorId == sensorid).FirstOrDefault();
        }
        
        public List<PestPacAsset> GetPestPacAssets()
        {
            return GetObjects<PestPacAsset>();
        }

        public void UpdatePestPacAsset(PestPacAsset asset)
        {
            UpdateWithChildren<PestPacAsset>(asset);
        }

        #endregion

        #region Generic
        /// <summary>
        /// Leaves _connection unset; only the Instance getter assigns it.
        /// </summary>
        public Repository()
        { 
            Log.Debug(this, ".ctor");
        }
        /// <summary>
        /// The getter opens the connection on the first call and returns the same shared instance
        /// each time. The setter assigns only when no instance is held, casting the value to
        /// Repository.
        /// </summary>
        public static IRepository Instance
        {
            
            get
            {
                if (r._connection == null)
                    r._connection = SELDALIX.Core.Dependencies.Native.Instance.SQLite.GetConnection();
                
                return r;
            }
            set
            {
                if (r == null)
                    r = (Repository)value;
                    
            }
        }

        public bool IsUnitTest { get => _isunittest; set => _isunittest=value; }

        /// <summary>
        /// The shared instance is created during type initialization, so Instance has one to return
        /// from the first call.
        /// </summary>
        private static Repository r = new Repository();

        /// <summary>
        /// Loads one row by primary key through SQLiteNetExtensions, following relationships
        /// recursively only when asked. A null id throws ArgumentNullException. An
        /// InvalidOperationException from the lookup is treated as a missing row and returns
        /// default(T), which is null for class types. Any other exception is logged and rethrown.
        /// </summary>
        internal T GetObject<T>(object id, bool recursiveChildren = false) where T : new()
        {            
            var tname = typeof(T).Name;
            if (id == null)
            {
                var aEx = new ArgumentNullException("id is null for "+ tname);
                Log.Exception(TAG, "",aEx);
                throw aEx;
            }
            lock (locker)
            { 
                try
                {
                    return _connection.GetWithChildren<T>(id,recursiveChildren);
                }
                catch (InvalidOperationException)
                {
                    Log.Error(TAG, ".GetObject No item found " + tname + " ID:" + id);
                    return default(T);
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, ".GetObject ERROR getting object id " + id + " Type: " + tname, e);
                    throw e;
                }
            }
        }

        

        /// <summary>
        /// Deletes through the SQLiteNetExtensions Delete overload, passing recursive on to it;
        /// errors are logged and rethrown.
        /// </summary>
        internal void DeleteElement<T>(object obj,bool recursive) where T : class
        {
            var tname = typeof(T).Name;
            lock (locker)
            {
                try
                {
                    _connection.Delete(obj,recursive);
                }
                catch (Exception e)
                {                    
                    Log.Exception(TAG, "ERROR Deleting object type: " + tname, e);
                    throw e;
                }
            
            
            }
        }
        /// <summary>
        /// Deletes one row using the object's own primary key; the parameter is the entity, not its
        /// key. The mapping comes from the object's runtime type, and the key value is read from
        /// the object and bound to a single delete statement. Returns the number of rows deleted, 0
        /// when none match. A type without a PK throws NotSupportedException, which is logged and
        /// rethrown.
        /// </summary>
        internal int DeleteObject<T>(object id) where T : class
        {
            var tname = typeof(T).Name;
            lock (locker)
            {
                try
                {
                    var map = _connection.GetMapping(id.GetType());
                    var pk = map.PK;
                    Log.Debug(TAG, "Deleting object type: " + tname+ " id: "+pk);
                    if (pk == null)
                    {
                        throw new NotSupportedException("Cannot delete " + map.TableName + ": it has no PK");
                    }
                    // Table and column names are written as double-quoted identifiers; the key
                    // value is bound as a parameter.
                    var q = string.Format("delete from \"{0}\" where \"{1}\" = ?", map.TableName, pk.Name);
                    return _connection.Execute(q, pk.GetValue(id));
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, "ERROR Deleting object type: " + tname, e);
                    throw e;
                }


            }
        }

        /// <summary>
        /// Insert-or-replace on the primary key without writing relationships; returns the affected
        /// row count.
        /// </summary>
        public int SaveObject<T>(T objectToBeSaved)
        {
            lock (locker)
            {
                var tname = typeof(T).Name.ToLower();
                try
                {
                    Log.Debug(TAG, "Saving object type: " + tname);
                    var rt = _connection.InsertOrReplace(objectToBeSaved);
                    return rt;
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, "ERROR Saving object type: " + tname, e);
                    throw e;
                }
            }
        }
        /// <summary>
        /// Insert-or-replace that also writes related objects; the false argument turns off
        /// recursive handling of relationships.
        /// </summary>
        public void InsertObjectWithChildren<T>(T objectToBeSaved)
        {
            lock (locker)
            {
                var tname = typeof(T).Name.ToLower();
                try
                {
                    Log.Debug(TAG, "Inserting object type: " + tname);
                    _connection.InsertOrReplaceWithChildren(objectToBeSaved, false);
                    Log.Debug(TAG, "Inserted object type: " + tname);
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, "ERROR Inserting object type: " + tname, e);
                    throw e;
                }
            }
        }
        /// <summary>
        /// This method and UpdateObject make the same connection call and differ only in their log
        /// lines.
        /// </summary>
        public void UpdateWithChildren<T>(T objectToBeSaved)
        {
            lock (locker)
            {
                var tname = typeof(T).Name.ToLower();
                try
                {
                    Log.Debug(TAG, "Updating object type: " + tname);
                    _connection.UpdateWithChildren(objectToBeSaved);
                    Log.Debug(TAG, "Updating object type: " + tname);
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, "ERROR Updating object type: " + tname, e);
                    throw e;
                }
            }
        }

        public void UpdateObject<T>(T objectToBeSaved)
        {
            lock (locker)
            {
                var tname = typeof(T).Name.ToLower();
                try
                {
                    Log.Debug(this,"Updating object type: " + tname);
                    _connection.UpdateWithChildren(objectToBeSaved);
                    Log.Debug(TAG, "Updated object type: " + tname);
                }
                catch (Exception e)
                {
                    Log.Exception(TAG, "ERROR Updating object type: " + tname, e);
                    throw e;
                }
            }
        }

        /// <summary>
        /// Retrieve a list of objects from the repository identified by the type passed in
        /// </summary>
        /// <returns>List of T</returns>
        public List<T> GetObjects<T>(bool recursiveChildren=false) where T : new()
        {
            // A null filter makes GetAllWithChildren return every row of the table; children are
            // loaded recursively only when recursiveChildren is true.
            lock (locker)
            {
               
                try
                {
                    return _connection.GetAllWithChildren<T>(null,recursiveChildren);
                }
                catch (Exception e)
                {
                    string name = typeof(T).Name;
                    Log.Exception(TAG, "Error retrieving list of objects of type: " + name, e);
                    throw e;
                }
            }
        }

        /// <summary>
        /// Empties the table for T and returns the number of rows removed; errors are logged and
        /// rethrown.
        /// </summary>
        internal int DeleteAllObjects<T>() where T : class
        {
            Log.Debug(TAG, "DeleteAllObjects :: Deleting ALL objects of type: " + typeof(T).Name);
            lock (locker)
            {                
                try
                {
                    int result = _connection.DeleteAll<T>();
                    return result;
                }
                catch(Exception e)
                {
                    Log.Exception(TAG, "DeleteAllObjects Error in " + typeof(T).Name.ToLower(),e);
                    throw e;
                }
                
            }
        }
        #endregion Generic
    }
}
