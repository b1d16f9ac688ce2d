using System;
using SELDALIX.Core.Model;
using TimeZoneConverter;

namespace SELDALIX.Core.Common
{
    public static class CommonFunctions
    {
        /// <summary>
        /// The date in the time zone of the customer's root area (TimeZoneId, IANA or Windows),
        /// shown as local date and time. Without a known zone the date is shown as given.
        /// </summary>
        public static string DatetimeToLocalZone(DateTime date, Area rootArea)
        {
            var local = date;
            if (!string.IsNullOrEmpty(rootArea?.TimeZoneId) && TZConvert.TryGetTimeZoneInfo(rootArea.TimeZoneId, out var zone))
                local = TimeZoneInfo.ConvertTimeFromUtc(date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : DateTime.SpecifyKind(date, DateTimeKind.Utc), zone);
            return local.ToString("g");
        }

        /// <summary>
        /// A server timestamp in Unix seconds as local time.
        /// </summary>
        public static DateTime TimeStampToDateTime(double timestamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds((long)(timestamp * 1000)).LocalDateTime;
        }
    }
}
