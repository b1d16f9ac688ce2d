/*
 * Declares a settings class whose only constructor does nothing.
 */
namespace SELDALIX.Core
{
    public class AppSettings
    {
        public AppSettings()
        {
           
        }
    }
}
