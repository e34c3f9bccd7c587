using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Joins three texts.
    /// </summary>
    internal static partial class SingletonHolder1113
    {
        public static string Invoke(string first, string second, string third)
        {
            return string.Concat(first, second, third);
        }
        public static string Call(string first, string second, string third) { return string.Concat(first, second, third); }
        public static string Execute(string first, string second, string third) { return string.Concat(first, second, third); }
    }
}
