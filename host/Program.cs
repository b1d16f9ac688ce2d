using System;
using System.IO;
using Phone;
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Persistence;
using Xamarin.Forms;

namespace SELDALIX.Host
{
    /// <summary>
    /// The app's start on this machine: hands the app its platform services, points it at the
    /// backend given by --backend, and runs it on the stand-in phone until "quit".
    /// Options: --backend URL, --data FOLDER, --env PROD|Development|QA, --flags FILE.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string Option(string name, string fallback)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }
            var backend = Option("--backend", "http://127.0.0.1:5080");
            var data = Option("--data", Path.Combine(AppContext.BaseDirectory, "data"));
            var environment = Enum.Parse<BackendEnvironment>(Option("--env", "PROD"));
            Environment.SetEnvironmentVariable("SELDALIX_FEATURE_FLAGS", Option("--flags", Path.Combine(AppContext.BaseDirectory, "flags.json")));

            PhonePlatform.Init();
            var services = Start(data, environment, backend);
            PhoneScreen.Camera = path => ZXing.Net.Mobile.Core.CameraStandIn.SeeImage(path);
            PhoneScreen.Touch = (element, x, y) => (element as SELDALIX.UI.Renderer.TouchImage)?.RaiseTouch(x, y);
            PhoneScreen.Run(new App(), Console.In, Console.Out);
        }

        /// <summary>
        /// Registers the platform services and writes the backend hosts; the app is created next.
        /// </summary>
        public static PlatformServices Start(string data, BackendEnvironment environment, string backend)
        {
            var services = new PlatformServices(data, environment);
            DependencyService.RegisterSingleton<ISQLite>(services);
            DependencyService.RegisterSingleton<IDeviceInfo>(services);
            DependencyService.RegisterSingleton<ILocalize>(services);
            DependencyService.RegisterSingleton<IHTTPClient>(services);
            DependencyService.RegisterSingleton<IStoreData>(services);
            DependencyService.RegisterSingleton<ISettings>(services);
            DependencyService.RegisterSingleton<SELDALIX.UI.ISettingsService>(services);
            Native.Instance.SQLite = services;
            Native.Instance.Settings = services;
            Repository.Instance.InitializeDatabase();
            Configuration.CustomerMgmtCustomHost = backend;
            Configuration.DashboardCustomHost = backend;
            Configuration.UserMgmtCustomHost = backend;
            // The bundled floor plan is what a new area uploads.
            if (!services.ImageExist("floorplan.png"))
                using (var image = typeof(App).Assembly.GetManifestResourceStream("SELDALIX.UI.Images.floorplan.png"))
                using (var file = File.Create(services.GetImagePath("floorplan.png")))
                    image.CopyTo(file);
            return services;
        }
    }
}
