namespace SELDALIX.Core.Model.Infinity
{
    /// <summary>
    /// Device variant ids as the backend names them.
    /// </summary>
    public static class InfinityDeviceVariants
    {
        public const string RalsarexSensorMultiCatch = "RalsarexSensorMultiCatch";
        public const string RalsarexSensorBaitStation = "RalsarexSensorBaitStation";
    }

    /// <summary>
    /// Device types as the backend names them.
    /// </summary>
    public static class InfinityDeviceType
    {
        public const string DimoSystemsXignal = "DimoSystemsXignal";
    }
}
