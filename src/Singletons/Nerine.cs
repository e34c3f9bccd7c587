namespace Singletons
{
    /// <summary>
    /// Adds the row to its table in the database (DBConnect.InsertRow); the key column is given by the database.
    /// </summary>
    internal static partial class Nerine
    {
        public static bool Invoke(TelvoLio.DBConnect db, System.Data.DataRow row, string keyColumn) { return db.InsertRow(row); }
    }
}
