namespace SELDALIX.Core.Dependencies
{
    public enum BackendEnvironment
    {
        /// <summary>
        /// PROD is listed first, so it is the enum's default value, 0.
        /// </summary>
        PROD,
        Development,
        QA
    }

    public interface ISettings
    {
        BackendEnvironment GetBackendEnvironment();
    }
}
