using System;

namespace Singletons
{
    /// <summary>
    /// Sets the value of a row in a column.
    /// </summary>
    internal static partial class SingletonHolder1443
    {
        public static void Invoke(System.Data.DataRow row, string column, object value) { row[column] = value; }
    }
}
