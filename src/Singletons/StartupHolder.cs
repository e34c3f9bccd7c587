namespace Singletons
{
    /// <summary>
    /// Checks the database connection when a window opens (a failure is shown).
    /// </summary>
    internal static partial class StartupHolder
    {
        public static void Invoke(TelvoLio.DBConnect db) { db.Connect("ErrorMSG"); }
    }
}
