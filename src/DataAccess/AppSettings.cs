namespace DataAccess
{
    /// <summary>
    /// Start values of the manufacturing inquiry window (DROS use, restored database) and its busy
    /// state: while Status is "Busy" the window's refresh timer skips its reload.
    /// </summary>
    public static class AppSettings
    {
        public static bool UseDROS { get; set; }

        public static string Restored { get; set; } = string.Empty;

        public static string Status { get; set; } = string.Empty;
    }
}
