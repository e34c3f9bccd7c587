namespace Singletons
{
    // Helper call: runs a statement on the connection (DBConnect.Execute).
    internal static partial class SelfInstanceHolder117
    {
        public static bool Invoke(TelvoLio.DBConnect connection, string sql) => connection.Execute(sql);
    }
}
