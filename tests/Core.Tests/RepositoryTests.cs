using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core;
using SELDALIX.Core.Comparers;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Persistence;
using Xunit;

namespace SELDALIX.Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// Builds customer &gt; building &gt; room, with one sensor in the room. It also stores the
        /// sensor's variant, so call it after the store reset.
        /// </summary>
        static Area Tree()
        {
            var room = new Area { Id = "room-1", Name = "Kitchen", AreaType = "ROOM", Status = "active", ParentAreaId = "building-1" };
            room.Assets.Add(new Asset { SensorId = "S1", OwningAreaId = "room-1", MonitoredLocationName = "1", DeviceVariant = "RalsarexSensorMultiCatch" });
            var building = new Area { Id = "building-1", Name = "Main", AreaType = "BUILDING", Status = "active", ParentAreaId = "customer-1", Areas = { room } };
            var variant = new DeviceAssetType { ID = "RalsarexSensorMultiCatch", BarcodeLabelsStr = "Sensor" };
            Repository.Instance.InsertDeviceAssetTypes(new List<DeviceAssetType> { variant });
            return new Area { Id = "customer-1", Name = "Acme", AreaType = "CUSTOMER", Status = "active", Areas = { building } };
        }

        [Fact]
        public void AreasAreKeptWithTheirChildrenAndAssets()
        {
            TestStore.Reset();
            // Only the root is passed; children and assets are stored from the nested lists.
            Repository.Instance.InsertAreas(new List<Area> { Tree() });

            Assert.Equal("building-1", Repository.Instance.GetArea("customer-1", true).Areas.Single().Id);
            var room = Repository.Instance.GetArea("building-1", true).Areas.Single();
            Assert.Equal("Kitchen", room.Name);
            Assert.Equal("S1", room.Assets.Single().SensorId);
            // CustomerId is the root of the room's ancestor chain, two levels up.
            Assert.Equal("customer-1", Repository.Instance.GetArea("room-1").CustomerId);
            Assert.Equal("room-1", Repository.Instance.GetAssetBySensorId("S1").OwningAreaId);
        }

        [Fact]
        public void QueueTakesAddRemoveAndReplaceWithTheCustomerOfTheArea()
        {
            TestStore.Reset();
            Repository.Instance.InsertAreas(new List<Area> { Tree() });
            var asset = Repository.Instance.GetAssetBySensorId("S1");

            // Queue order is insertion order: remove, replace, add.
            Repository.Instance.InsertRemovedAssetToSend(asset);
            Repository.Instance.InsertReplacedAssetToSend(asset, "S2");
            Repository.Instance.InserDeviceToSend(new Asset { SensorId = "S3", OwningAreaId = "room-1" }, Operation.Add);

            var queue = Repository.Instance.GetAssetsToSend();
            Assert.Equal(new[] { Operation.REMOVE, Operation.REPLACE, Operation.ADD }, queue.Select(q => q.Operation));
            // Every entry takes the customer of its area, including the add, which gave only a
            // room id.
            Assert.All(queue, q => Assert.Equal("customer-1", q.CustomerId));
            Assert.Equal("S2", Repository.Instance.GetAssetToSendBySensorId("S1", Operation.REPLACE).NewSensorId);
        }

        [Fact]
        public void RemovingAQueuedAddCancelsBoth()
        {
            TestStore.Reset();
            Repository.Instance.InsertAreas(new List<Area> { Tree() });
            var added = new Asset { SensorId = "S9", OwningAreaId = "room-1" };
            Repository.Instance.InsertAsset(added);
            Repository.Instance.InserDeviceToSend(added, Operation.ADD);

            // Removing an asset whose add is still queued drops both the queued add and the local
            // asset, so nothing is sent.
            Repository.Instance.InsertRemovedAssetToSend(added);

            Assert.Empty(Repository.Instance.GetAssetsToSend());
            Assert.Null(Repository.Instance.GetAssetBySensorId("S9"));
        }

        [Fact]
        public void SettingsKeepTokenAndUserEncrypted()
        {
            TestStore.Reset();
            // As at the app's start: the first read converts a store from before encryption.
            Assert.Null(Configuration.AuthenticationToken);
            Configuration.AuthenticationToken = "token-123";
            Configuration.LoggedInUser = "tech@example.com";

            Assert.Equal("token-123", Configuration.AuthenticationToken);
            Assert.Equal("tech@example.com", Configuration.LoggedInUser);
            // The raw setting differs from the plain value, so it is not stored as given.
            Assert.NotEqual("token-123", Repository.Instance.GetSetting("SETTING_AUTHENTICATION_TOKEN"));
            Assert.NotEqual("tech@example.com", Repository.Instance.GetSetting("SETTING_LOGGED_IN_USER"));

            // The reset also clears the token.
            Configuration.ResetSettingsToDefaults();
            Assert.Null(Configuration.AuthenticationToken);
        }

        [Fact]
        public void NumericNamesSortBeforeLetters()
        {
            var names = new List<string> { "b", "10", "a", "2" };
            // Numeric names compare by value, so "2" comes before "10", though as plain strings
            // "10" sorts first.
            names.Sort(new AssetNumericThenLetterComparer());
            Assert.Equal(new[] { "2", "10", "a", "b" }, names);
        }

        [Fact]
        public void BackendExceptionReadsTheMessageOfAnErrorBody()
        {
            // A JSON body with a message gives that message; JSON without one gives the default
            // text; plain text is kept as it is.
            Assert.Equal("User locked", new BackendException("{\"success\":false,\"message\":\"User locked\"}").Message);
            Assert.Equal("Error doing HTTP request", new BackendException("{\"success\":false}").Message);
            Assert.Equal("plain text", new BackendException("plain text").Message);
        }
    }
}
