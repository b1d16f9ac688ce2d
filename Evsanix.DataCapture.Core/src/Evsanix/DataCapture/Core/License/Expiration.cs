namespace Evsanix.DataCapture.Core.License
{
    /// <summary>
    /// Whether a licence expires: on a date, never, or unknown.
    /// </summary>
    public enum Expiration
    {
        Available,
        Perpetual,
        NotAvailable
    }
}
