using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using Microsoft.AspNetCore.Builder;
using SELDALIX.Backend;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model.Comm;

namespace SELDALIX.Tests
{
    /// <summary>
    /// The backend stand-in on a free loopback port, the app's hosts pointed at it, the
    /// connector registered and (unless told otherwise) the seeded technician logged in.
    /// </summary>
    static class Online
    {
        public static async Task<WebApplication> Start(string seed = null, bool login = true)
        {
            // Port 0 lets the system pick a free port, and the actual address is read back from
            // Urls.
            var app = BackendServer.Start(0, seed);
            // All three backend hosts point at the same server.
            Configuration.CustomerMgmtCustomHost = Configuration.DashboardCustomHost = Configuration.UserMgmtCustomHost = app.Urls.First();
            var backend = new BackendConnector();
            // Registered in the container, so view models that resolve the connector get this one.
            FreshIOC.Container.Register<IBackendConnector>(backend);
            Native.Instance.StoreData = new Phone();
            _ = Configuration.AuthenticationToken;
            if (login)
                Configuration.AuthenticationToken = (await backend.Login(new AuthenticateRequest { Login = "tech@example.com", Password = "pw" })).Token;
            return app;
        }
    }

    /// <summary>The phone's file store, in memory, and its app version.</summary>
    class Phone : IStoreData, IDeviceInfo
    {
        /// <summary>
        /// Missing names throw KeyNotFoundException from the indexer, not null.
        /// </summary>
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        public bool ImageExist(string fileName) => files.ContainsKey(fileName);
        public void SaveImage(string fileName, byte[] data) => files[fileName] = data;
        public byte[] LoadImage(string fileName) => files[fileName];
        public byte[] GetImageAsBytes(string fileName) => files[fileName];
        /// <summary>
        /// The path is the bare file name, which is also the dictionary key.
        /// </summary>
        public string GetImagePath(string fileName) => fileName;
        public byte[] LoadFile(string path) => files[path];
        public string AppVersionNumber => "9.9";
        public bool IsSimulator => false;
        public double ScreenWidth => 400;
        public double ScreenHeight => 800;
        public ScreenResolution ScreenResolution => ScreenResolution.HighRes;
        public void WriteLogError(string tag, string message) { }
    }
}
