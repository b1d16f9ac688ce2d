using System;
using LaunchDarkly.Sdk.Client;

namespace SELDALIX.Core.Services
{
    public class FeatureFlagEventArgs : EventArgs
    {
        public string key { get; set; }

        /// <summary>
        /// The new value, an LdValue.
        /// </summary>
        public object value { get; set; }
    }

    /// <summary>
    /// Holds the feature-flag client, ready from construction, and tells of every flag change.
    /// The flag source is named by the SELDALIX_FEATURE_FLAGS setting of the process.
    /// </summary>
    public class FeatureFlagsConnector
    {
        private static readonly string TAG = "FeatureFlagsConnector";

        public LdClient ldClient { get; }

        public event EventHandler<FeatureFlagEventArgs> FlagUpdated;

        public FeatureFlagsConnector()
        {
            ldClient = LdClient.Init(Environment.GetEnvironmentVariable("SELDALIX_FEATURE_FLAGS"));
            ldClient.FlagTracker.FlagValueChanged += (sender, e) =>
            {
                Util.Log.Debug(TAG, ".FlagUpdated " + e.Key);
                FlagUpdated?.Invoke(this, new FeatureFlagEventArgs { key = e.Key, value = e.NewValue });
            };
        }
    }
}
