using System.Collections.Generic;
using System.Linq;
using LaunchDarkly.Sdk;
using Newtonsoft.Json;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The main menu: its icons, the feature flags that show or hide its entries, and whether
    /// changes wait to be synchronized.
    /// </summary>
    public class MainPageViewModel : BaseViewModel
    {
        static readonly string TAG = "MainPageViewModel";

        public MainPageViewModel()
        {
            Log.Debug(TAG, ".ctor");
            // The flags are copied into a new dictionary once, here, so flag values that change
            // after construction never reach FFlags.
            FFlags = new Dictionary<string, LdValue>(Native.Instance.FeatureFlagsConnector.ldClient.AllFlags());
        }

        public Dictionary<string, LdValue> FFlags { get; }

        string _addIcon, _removeIcon, _monitorsIcon, _gpsIcon, _messagesIcon, _alertsIcon, _logoutIcon, _surveysIcon, _updateIRTIcon, _syncIcon, _releaseVersion;
        public string AddIcon { get => _addIcon; set => SetProperty(ref _addIcon, value); }
        public string RemoveIcon { get => _removeIcon; set => SetProperty(ref _removeIcon, value); }
        public string MonitorsIcon { get => _monitorsIcon; set => SetProperty(ref _monitorsIcon, value); }
        public string GpsIcon { get => _gpsIcon; set => SetProperty(ref _gpsIcon, value); }
        public string MessagesIcon { get => _messagesIcon; set => SetProperty(ref _messagesIcon, value); }
        public string AlertsIcon { get => _alertsIcon; set => SetProperty(ref _alertsIcon, value); }
        public string LogoutIcon { get => _logoutIcon; set => SetProperty(ref _logoutIcon, value); }
        public string SurveysIcon { get => _surveysIcon; set => SetProperty(ref _surveysIcon, value); }
        public string UpdateIRTIcon { get => _updateIRTIcon; set => SetProperty(ref _updateIRTIcon, value); }
        public string SyncIcon { get => _syncIcon; set => SetProperty(ref _syncIcon, value); }

        /// <summary>
        /// Only ShowReleaseVersion sets this, so it stays null until that method has run.
        /// </summary>
        public string ReleaseVersion { get => _releaseVersion; private set => SetProperty(ref _releaseVersion, value); }

        /// <summary>
        /// Both queues are queried on every read. The result is true when either the assets or the
        /// gateways have an entry waiting to be sent.
        /// </summary>
        public bool AreThereAssetsToSend => Repository.Instance.GetAssetsToSend().Any() || Repository.Instance.GetGatewaysToSend().Any();

        /// <summary>
        /// The privacy policy link from the flags the login stored; null when none is stored.
        /// </summary>
        public string PrivacyPolicyPage => Configuration.Privacy_Policy_Data == null ? null : JsonConvert.DeserializeObject<PrivacyPolicyData>(Configuration.Privacy_Policy_Data)?.privacyPolicyUrl;

        /// <summary>
        /// Copies the version text from LoginPageViewModel into the bound property and logs it.
        /// </summary>
        public void ShowReleaseVersion()
        {
            ReleaseVersion = LoginPageViewModel.ReleaseVersion();
            Log.Debug(TAG, ".ShowReleaseVersion " + ReleaseVersion);
        }
    }
}
