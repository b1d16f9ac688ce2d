using SELDALIX.Core.Services;
using System;

namespace SELDALIX.Core.Dependencies
{
    /// <summary>
    /// The Dependency Service caused stability issues because there is no control over 
    /// when the native dependencies are instantiated so we replaced the instantiation with Lazy 
    /// https://developer.xamarin.com/guides/xamarin-forms/dependency-service/
    /// </summary>
    public class Native
    {
        /// <summary>
        /// The setter swaps in a new Lazy, so a set wins for every later read. References taken
        /// before the set keep the old object.
        /// </summary>
        static Lazy<Native> lazy = new Lazy<Native>(() => new Native());
        public static Native Instance
        {
            get
            {
                return lazy.Value;
            }
            set
            {
                lazy = new Lazy<Native>(() => value);
            }
        }

        public Native()
        {
        }

        /// <summary>
        /// Each of these stays null until platform code assigns it.
        /// </summary>
        public ISQLite SQLite { get; set; }

        public IDeviceInfo DeviceInfo { get; set; }

        public ILocalize Localize { get; set; }

        public IHTTPClient HTTPClient { get; set; }

        public IStoreData StoreData { get; set; }

        public ISettings Settings { get; set; }

        public FeatureFlagsConnector FeatureFlagsConnector { get; set; }
    }
}
