using System.Globalization;

namespace SELDALIX.Core.Dependencies
{
    public interface ILocalize
    {
        /// <summary>
        /// Platform implementations supply the device culture; the shared code asks for it through
        /// this call.
        /// </summary>
        CultureInfo GetCurrentCultureInfo();
    }
}
