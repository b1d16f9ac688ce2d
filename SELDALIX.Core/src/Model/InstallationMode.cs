namespace SELDALIX.Core.Model
{
    /// <summary>
    /// How a device is being installed; held in memory only.
    /// </summary>
    public enum InstallationMode
    {
        New,
        Existing,
        ADDING,
        Area,
        Scan,
        Standard
    }
}
