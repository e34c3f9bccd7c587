namespace Singletons
{
    /// <summary>
    /// An empty import table shaped as the firearm record (DBConnect.CreateTable).
    /// </summary>
    internal static partial class SingletonHolder0464
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect db, int id) { return db.CreateTable(id); }
    }
}
