namespace Singletons
{
    /// <summary>
    /// Points a connection at another catalog.
    /// </summary>
    internal static partial class SingletonHolder1152
    {
        public static void Invoke(TelvoLio.DBConnect db, string catalog) { db.Catalog = catalog; }
    }
}
