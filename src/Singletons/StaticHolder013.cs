using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// The text of a value (an exception, a cell, a scalar).
    /// </summary>
    internal static partial class StaticHolder013
    {
        public static string Call(object value)
        {
            return Convert.ToString(value);
        }

        public static string Invoke(object value)
        {
            return Convert.ToString(value);
        }

        public static string Run(object value)
        {
            return Convert.ToString(value);
        }
        public static string Apply(object value) { return System.Convert.ToString(value); }
    }
}
