using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// The current local time.
    /// </summary>
    internal static class SingletonHolder0765
    {
        public static DateTime Invoke()
        {
            return DateTime.Now;
        }
        public static DateTime Call() { return DateTime.Now; }
        public static DateTime Execute() { return DateTime.Now; }
    }
}
