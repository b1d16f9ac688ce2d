namespace SELDALIX.UI
{
    /// <summary>
    /// Opens the phone's settings when the location is off or not permitted; each platform
    /// registers its own with DependencyService.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// The phone's settings, where location services are switched on.
        /// </summary>
        void OpenSettings();

        /// <summary>
        /// This app's permission settings on Android.
        /// </summary>
        void OpenAndroidPermissions();
    }
}
