using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using SELDALIX.Backend;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model.Comm;

namespace SELDALIX.Tests
{
    /// <summary>
    /// A fresh app store and a fresh backend stand-in on a free loopback port, with the app's three
    /// custom hosts pointing at it; the phone's files in a temporary folder.
    /// </summary>
    public sealed class Backend : IDisposable, IStoreData, IDeviceInfo
    {
        public readonly WebApplication Server;
        public readonly BackendConnector Bc = new BackendConnector();
        readonly string dir = Directory.CreateTempSubdirectory().FullName;

        /// <summary>
        /// An optional seed file replaces the server's default data.
        /// </summary>
        public Backend(string seedPath = null)
        {
            TestStore.Reset();
            _ = Configuration.AuthenticationToken; // converts the emptied store once, before a token is kept
            // All file and device queries from the app land on this instance, so the image files
            // live in the temporary folder.
            Native.Instance.StoreData = this;
            Native.Instance.DeviceInfo = this;
            // Port 0 lets the system choose a free port; the real address is read from
            // Server.Urls.
            Server = BackendServer.Start(0, seedPath);
            // All three hosts point at one server, so every endpoint the connector uses is served
            // by it.
            Configuration.CustomerMgmtCustomHost = Configuration.DashboardCustomHost = Configuration.UserMgmtCustomHost = Server.Urls.First();
        }

        public async Task<AuthenticateResult> Login(string password = "pw")
        {
            var result = await Bc.Login(new AuthenticateRequest { Login = "tech@example.com", Password = password });
            // The token and user are stored only when login returns, so a failed login leaves them
            // unset.
            Configuration.AuthenticationToken = result.Token;
            Configuration.LoggedInUser = "tech@example.com";
            return result;
        }

        /// <summary>
        /// Stops the server and blocks until it has stopped; the temporary folder stays on disk.
        /// </summary>
        public void Dispose() => Server.StopAsync().Wait();

        /// <summary>
        /// Every image name resolves inside this instance's temporary folder.
        /// </summary>
        string PathOf(string fileName) => Path.Combine(dir, fileName);
        public bool ImageExist(string fileName) => File.Exists(PathOf(fileName));
        public void SaveImage(string fileName, byte[] data) => File.WriteAllBytes(PathOf(fileName), data);
        public byte[] LoadImage(string fileName) => File.ReadAllBytes(PathOf(fileName));
        public byte[] GetImageAsBytes(string fileName) => LoadImage(fileName);
        public string GetImagePath(string fileName) => PathOf(fileName);
        /// <summary>
        /// Unlike the image methods, this takes a full path.
        /// </summary>
        public byte[] LoadFile(string path) => File.ReadAllBytes(path);

        public string AppVersionNumber => "1.0";
        public bool IsSimulator => true;
        public double ScreenWidth => 400;
        public double ScreenHeight => 800;
        public ScreenResolution ScreenResolution => ScreenResolution.HighRes;
        public void WriteLogError(string tag, string message) { }
    }
}
