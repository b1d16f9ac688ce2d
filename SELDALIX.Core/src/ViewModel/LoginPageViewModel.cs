using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Util;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The login screen. It is a SyncPageViewModel because the page hands it to the connector,
    /// which reports an outdated endpoint through ShowOutdatedEndpoint.
    /// </summary>
    public class LoginPageViewModel : SyncPageViewModel
    {
        static readonly string TAG = "LoginPageViewModel";

        /// <summary>
        /// Feature flags: the release version, and the barcode scanner choice and the imprint and
        /// privacy policy links as JSON text.
        /// </summary>
        public const string FF_RELEASE_VERSION = "release-version";
        public const string FF_BARCODE_SCANNER = "barcode-scanner";
        public const string FF_PRIVACY_POLICY_DATA = "privacy-policy-data";

        public LoginPageViewModel() : base(false)
        {
        }

        public string ralsarexImprintUrl { get; set; }

        public string ralsarexPrivacyPolicyUrl { get; set; }

        string _ffReleaseVersion;
        public string FF_ReleaseVersion
        {
            get => _ffReleaseVersion;
            set => SetProperty(ref _ffReleaseVersion, value);
        }

        /// <summary>
        /// The release version flag, or the app's version when the flag is not set.
        /// </summary>
        public static string ReleaseVersion()
        {
            return Native.Instance.FeatureFlagsConnector.ldClient.StringVariation(FF_RELEASE_VERSION, Native.Instance.DeviceInfo.AppVersionNumber);
        }

        /// <summary>
        /// Reads the flags at once: the release version, and the scanner and privacy policy
        /// settings the scan pages and menus read. A flag that is not set keeps the stored value.
        /// </summary>
        public void Initialize()
        {
            var ldClient = Native.Instance.FeatureFlagsConnector.ldClient;
            FF_ReleaseVersion = ReleaseVersion();
            Configuration.Barcode_Scanner = ldClient.StringVariation(FF_BARCODE_SCANNER, Configuration.Barcode_Scanner);
            Configuration.Privacy_Policy_Data = ldClient.StringVariation(FF_PRIVACY_POLICY_DATA, Configuration.Privacy_Policy_Data);
            Log.Debug(TAG, ".Initialize release " + FF_ReleaseVersion);
        }
    }
}
