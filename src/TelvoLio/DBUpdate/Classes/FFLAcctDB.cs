namespace TelvoLio.DBUpdate.Classes
{
    /// <summary>
    /// The program's database: its catalog name and a connection to a named catalog.
    /// </summary>
    internal static class FFLAcctDB
    {
        private const string Catalog = "telvolio";

        public static string String()
        {
            return Catalog;
        }

        public static DBConnect NewDBConnect(string catalog)
        {
            return new DBConnect(string.IsNullOrEmpty(catalog) ? Catalog : catalog);
        }
    }
}
