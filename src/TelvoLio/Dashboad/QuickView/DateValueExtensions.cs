using System;

namespace TelvoLio.Dashboad.QuickView
{
    /// <summary>A date input left empty gives DateTime.MinValue: that is the "no date" QuickView's search checks for.</summary>
    public static class DateValueExtensions
    {
        public static bool IsNull(this DateTime value)
        {
            return value == DateTime.MinValue;
        }
    }
}
