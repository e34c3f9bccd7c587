namespace Singletons
{
    /// <summary>
    /// A new history table (DBConnect.CreateTable).
    /// </summary>
    internal static partial class WaleHolder
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, int kind) { return db.CreateTable(kind); }
    }
}
