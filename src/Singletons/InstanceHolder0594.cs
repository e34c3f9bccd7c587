using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// A time written in the given format.
    /// </summary>
    internal static class InstanceHolder0594
    {
        public static string Invoke(ref DateTime time, string format)
        {
            return time.ToString(format);
        }
        public static string Call(ref DateTime time, string format) { return time.ToString(format); }
    }
}
