using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// The program's settings table: the main window loads it when it starts (RibbonFormMain.HandleFormLoad, before
    /// InitializeSettings) and the windows read their options from its rows (also named AppSettings.GetSettingsTable(),
    /// ApplicationSettings.GetSettingsTable() and StaticServices.Settings by their callers).
    /// </summary>
    public static partial class Globals
    {
        public static DataTable SettingsTable { get; set; }
    }
}
