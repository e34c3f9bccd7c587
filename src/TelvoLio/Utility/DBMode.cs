namespace TelvoLio.Utility
{
    /// <summary>Catalog names given to new DBConnect(catalog): Empty opens the server without naming a catalog.</summary>
    public static class DBMode
    {
        public const string Empty = "";
    }
}
