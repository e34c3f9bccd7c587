namespace Singletons
{
    /// <summary>
    /// The firearms of a report (DBConnect.LoadFirearms), as the window reloads them.
    /// </summary>
    internal static partial class SelfHolder013
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, int reportId) { return db.LoadFirearms(reportId); }
    }
}
