namespace TelvoLio.QBOptions.DBLink
{
    /// <summary>The database link the QuickBooks option windows read through: a DBConnect on the named catalog.</summary>
    public static class DBLink
    {
        public static DBConnect SetQBLink(string catalog)
        {
            return new DBConnect(catalog);
        }
    }
}
