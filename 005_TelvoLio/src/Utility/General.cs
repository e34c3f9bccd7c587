namespace TelvoLio.Utility
{
    /// <summary>State shared by the windows of one session.</summary>
    public static class General
    {
        /// <summary>The id of the user the open window works for (set by the window's constructor).</summary>
        public static int SessionID { get; set; }
    }
}
