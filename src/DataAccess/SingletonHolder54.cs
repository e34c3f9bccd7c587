namespace DataAccess
{
    // Helper call: completes the disposition of the selected record once its dispose rows are imported.
    internal static class SingletonHolder54
    {
        public static void Invoke(TelvoLio.DBConnect connection, int id) => connection.SpDispositionComplete(id);
    }
}
