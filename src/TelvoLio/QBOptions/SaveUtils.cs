namespace TelvoLio.QBOptions
{
    /// <summary>Preference values of the QuickBooks options, kept as program settings (DBConnect.GetSetting / SaveSetting).</summary>
    public static class SaveUtils
    {
        /// <summary>Stores the value under the name; the description (always empty from its callers) is not stored.</summary>
        public static bool SavePreferenceValue(DBConnect db, string name, string value, string description)
        {
            return db.SaveSetting(name, value);
        }

        public static string GetPreferenceValue(DBConnect db, string name)
        {
            return db.GetSetting(name);
        }
    }
}
