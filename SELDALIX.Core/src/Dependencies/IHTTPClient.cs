namespace SELDALIX.Core.Dependencies
{
    /// <summary>
    /// The platform's HTTP client service; the app calls no member of it.
    /// </summary>
    public interface IHTTPClient
    {
    }
}
