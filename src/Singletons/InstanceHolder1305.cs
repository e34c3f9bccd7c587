using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// A time moved by a number of days.
    /// </summary>
    internal static class InstanceHolder1305
    {
        public static DateTime Invoke(ref DateTime time, int days)
        {
            return time.AddDays(days);
        }
    }
}
