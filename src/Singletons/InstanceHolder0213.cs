using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Keeps whether the database could be reached.
    /// </summary>
    internal static class InstanceHolder0213
    {
        public static void SetDatabaseOK(bool databaseOK)
        {
            Global._DBOK = databaseOK;
        }
    }
}
