namespace TelvoLio.Inquire
{
    /// <summary>
    /// State of the inquiry window: the record kind it lists (DROS, DYMO labels or the default list), the
    /// restored-database note it was opened with, the screen now active (the refresh timer waits while it
    /// is the one it checks for) and the signed-in user whose settings it reads and saves (user settings
    /// are kept by user id, so LoginName gives the signed-in user's id).
    /// </summary>
    public static class Variables
    {
        public static bool UseDROS { get; set; }
        public static string Restored { get; set; }
        public static bool DYMO { get; set; }
        public static string ActiveScreen { get; set; } = string.Empty;

        public static int LoginName
        {
            get { return Global._user_id; }
        }
    }
}
