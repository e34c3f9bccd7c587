namespace TelvoLio.NFA
{
    /// <summary>
    /// Saved settings the eForm 4 window reads: the grid refresh mode ("Off" stops the automatic
    /// refresh) and the language option chosen on the eForms site.
    /// </summary>
    internal static class Common
    {
        internal static class Settings
        {
            public static readonly SettingsValues SavedSettings = new SettingsValues();
        }

        internal sealed class SettingsValues
        {
            public string RefreshMode { get; set; }
            public int LanguageOptions { get; set; }
        }
    }
}
