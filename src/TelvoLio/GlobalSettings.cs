namespace TelvoLio
{
    /// <summary>
    /// Options of the session (set by the options window from the stored options) and the read/write of a stored
    /// option (DBConnect.Option / usp_setPrintOption). Written from the callers (OptionsForm, SwitchBoxBase).
    /// </summary>
    public static class GlobalSettings
    {
        public static bool StickyDate { get; set; }
        public static bool FFLNumber { get; set; }
        public static bool TransferReceipt { get; set; }
        public static bool Backorder { get; set; }
        public static bool AutoImport { get; set; }
        public static bool PackingSlip { get; set; }
        public static bool PrintPortrait { get; set; }
        public static bool ShowEIN { get; set; }

        /// <summary>A stored option: true when stored as "True".</summary>
        public static bool Read(DBConnect db, string name)
        {
            return db.Option(name);
        }

        public static void Write(DBConnect db, string name, bool value)
        {
            db.usp_setPrintOption(name, value.ToString());
        }

        /// <summary>Stores a notice under the option's name; logged as well when log is set.</summary>
        public static void Write(DBConnect db, string name, string text, bool log)
        {
            db.usp_setPrintOption(name, text);
            if (log)
            {
                Log.add(text, "GlobalSettings", 0);
            }
        }
    }
}
