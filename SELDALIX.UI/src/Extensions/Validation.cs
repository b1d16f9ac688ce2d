/*
 * Form input checks: an email format test, plus uniqueness checks that ask Repository.Instance for
 * an existing asset by monitor ID, by sensor ID, or by monitored-location name within an area.
 * Each uniqueness check returns true only when the lookup returns null.
 */
using System.Text.RegularExpressions;
using SELDALIX.Core.Persistence;
namespace SELDALIX.UI.Extensions
{
    public static class Validation
    {
        public static bool EmailIsValid(string emailaddress)
        {
            var expression = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
            return expression.Match(emailaddress).Success;
        }

        public static bool MonitorIdIsUnique(string MonitorId)
        {
            if (Repository.Instance.GetAssetByMonitorId(MonitorId) != null)
            {
                return false;
            }
            else
                return true;
        }

        public static bool SensorIdIsUnique(string SensorId)
        {
            if (Repository.Instance.GetAssetBySensorId(SensorId) != null)
            {
                return false;
            }
            else
                return true;
        }

        internal static bool IsMonitoredLocationNameUnique(this string monitoredLocationName, string AreaId)
        {
            if (Repository.Instance.GetAssetByMonitoredLocationName(monitoredLocationName, AreaId) != null)
            {
                return false;
            }
            else
                return true;
        }
    }
}
