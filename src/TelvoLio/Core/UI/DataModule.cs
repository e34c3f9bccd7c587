namespace TelvoLio.Core.UI
{
    /// <summary>Whether the program's database could be reached at start.</summary>
    public static class DataModule
    {
        public static bool IsOpen()
        {
            return Global._DBOK;
        }

        public static string GetDatabaseStatus()
        {
            return Global._DBOK ? "Available" : "Unavailable";
        }
    }
}
