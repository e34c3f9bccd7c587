using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Joins two texts.
    /// </summary>
    internal static partial class InstanceHolder10910
    {
        public static string Invoke(string first, string second)
        {
            return string.Concat(first, second);
        }
        public static string Call(string first, string second) { return string.Concat(first, second); }
        public static string InvokeStatic(string first, string second) { return string.Concat(first, second); }
        public static string Run(string first, string second) { return string.Concat(first, second); }
    }
}
