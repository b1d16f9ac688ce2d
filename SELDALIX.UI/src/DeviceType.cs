namespace SELDALIX.UI
{
    /// <summary>
    /// Device kinds the pages name: a gateway, and the retrofit kind the monitor scan compares
    /// the scanned device's variant with.
    /// </summary>
    public enum DeviceType
    {
        ELITERETROFIT,
        GATEWAY
    }

    /// <summary>
    /// The variant given to a gateway placed on a map.
    /// </summary>
    public enum DeviceVariant
    {
        RSSI
    }
}
