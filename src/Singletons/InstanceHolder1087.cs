using System.Data;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Inserts a row through the connection.
    /// </summary>
    internal static class InstanceHolder1087
    {
        public static void Invoke(DBConnect connection, DataRow row)
        {
            connection.InsertDataRow(row);
        }
    }
}
