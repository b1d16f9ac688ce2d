using System;
using System.Globalization;
using System.IO;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SQLite;

namespace SELDALIX.Host
{
    /// <summary>
    /// The app's platform services on this machine: the database, images and files live under
    /// the data folder.
    /// </summary>
    public class PlatformServices : ISQLite, IDeviceInfo, ILocalize, IHTTPClient, IStoreData, ISettings, SELDALIX.UI.ISettingsService
    {
        readonly string dataFolder;
        readonly BackendEnvironment environment;
        SQLiteConnection connection;

        public PlatformServices(string dataFolder, BackendEnvironment environment)
        {
            this.dataFolder = dataFolder;
            this.environment = environment;
            // CreateDirectory does nothing when the folder already exists. It runs up front so the
            // database, images and files can be written under it.
            Directory.CreateDirectory(dataFolder);
        }

        /// <summary>
        /// The connection opens on the first request, and every later caller shares that same
        /// connection.
        /// </summary>
        public SQLiteConnection GetConnection() => connection ??= new SQLiteConnection(Path.Combine(dataFolder, Configuration.DATABASE_NAME));

        /// <summary>
        /// This is the version of the assembly holding PlatformServices.
        /// </summary>
        public string AppVersionNumber => typeof(PlatformServices).Assembly.GetName().Version.ToString();
        public bool IsSimulator => false;
        /// <summary>
        /// The screen values are fixed at 360 by 640 and do not come from a real display.
        /// </summary>
        public double ScreenWidth => 360;
        public double ScreenHeight => 640;
        public ScreenResolution ScreenResolution => ScreenResolution.HighRes;
        public void WriteLogError(string tag, string message) => Console.Error.WriteLine($"{tag}: {message}");

        public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

        public BackendEnvironment GetBackendEnvironment() => environment;

        /// <summary>
        /// These only print a line and open nothing.
        /// </summary>
        public void OpenSettings() => Console.WriteLine("-> opens the phone's settings");
        public void OpenAndroidPermissions() => Console.WriteLine("-> opens the app's permission settings");

        /// <summary>
        /// Path.Combine drops dataFolder when fileName is itself an absolute path.
        /// </summary>
        public string GetImagePath(string fileName) => Path.Combine(dataFolder, fileName);
        public bool ImageExist(string fileName) => File.Exists(GetImagePath(fileName));
        public void SaveImage(string fileName, byte[] data) => File.WriteAllBytes(GetImagePath(fileName), data);
        public byte[] LoadImage(string fileName) => File.ReadAllBytes(GetImagePath(fileName));
        public byte[] GetImageAsBytes(string fileName) => LoadImage(fileName);
        /// <summary>
        /// Unlike the image methods, the path is used as given, not under dataFolder.
        /// </summary>
        public byte[] LoadFile(string path) => File.ReadAllBytes(path);
    }
}
