using System;

namespace TelvoLio.Core.UI
{
    public static class Day2Day
    {
        /// <summary>The store's current local time.</summary>
        public static DateTime StoreTime()
        {
            return DateTime.Now;
        }
    }
}
