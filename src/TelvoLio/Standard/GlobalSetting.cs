namespace TelvoLio.Standard
{
    /// <summary>Program-wide report settings.</summary>
    public static class GlobalSetting
    {
        /// <summary>The reports use the TM layout columns (UseTM parameter). Off until set.</summary>
        public static bool Use_TMProb { get; set; }
    }
}
