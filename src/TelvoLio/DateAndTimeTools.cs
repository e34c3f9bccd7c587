using System;

namespace TelvoLio
{
    /// <summary>Date and time in US Eastern time (licence expiry dates are compared against it).</summary>
    public static class DateAndTimeTools
    {
        public static DateTime EasternCurrentDateTime()
        {
            TimeZoneInfo eastern;
            try
            {
                eastern = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            }
            catch (TimeZoneNotFoundException)
            {
                eastern = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            }
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, eastern);
        }
    }
}
