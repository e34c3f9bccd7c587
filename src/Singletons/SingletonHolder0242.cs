namespace Singletons
{
    /// <summary>
    /// The program's settings table (Globals.SettingsTable).
    /// </summary>
    internal static partial class SingletonHolder0242
    {
        public static System.Data.DataTable Call() { return TelvoLio.Globals.SettingsTable; }
    }
}
