namespace SELDALIX.Core.Dependencies
{
    public enum ScreenResolution
    {
        LowRes,
        HighRes
    }

    /// <summary>
    /// Facts about the phone the app runs on.
    /// </summary>
    public interface IDeviceInfo
    {
        string AppVersionNumber { get; }
        bool IsSimulator { get; }
        double ScreenWidth { get; }
        double ScreenHeight { get; }
        ScreenResolution ScreenResolution { get; }
        void WriteLogError(string tag, string message);
    }
}
