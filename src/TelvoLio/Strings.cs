namespace TelvoLio
{
    /// <summary>
    /// Texts of the QuickBooks test/sync dialog, bill window and diagnostics. Strongly typed access to the "Strings" resources by name; the resource file itself is not
    /// shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            try { return ResourceManager.GetString(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static string IsActive => Get("IsActive");
        internal static string SETTINGSDB => Get("SETTINGSDB");
        internal static string connected => Get("connected");
        internal static string connecting => Get("connecting");
        internal static string connectionFailed => Get("connectionFailed");
        internal static string done => Get("done");
        internal static string itemid => Get("itemid");
        internal static string progressDot => Get("progressDot");
        internal static string qbTesting0 => Get("qbTesting0");
        internal static string qbTesting1 => Get("qbTesting1");
        internal static string qbTesting2 => Get("qbTesting2");
        internal static string qbTesting3 => Get("qbTesting3");
        internal static string settingEnabled => Get("settingEnabled");
        internal static string settingQBLastTest => Get("settingQBLastTest");
        internal static string settingQBSync => Get("settingQBSync");
        internal static string syncStep01 => Get("syncStep01");
        internal static string syncStep02 => Get("syncStep02");
        internal static string syncStep03 => Get("syncStep03");
        internal static string syncStep04 => Get("syncStep04");
        internal static string syncStep05 => Get("syncStep05");
        internal static string syncStep06 => Get("syncStep06");
        internal static string syncStep07 => Get("syncStep07");
        internal static string syncStep08 => Get("syncStep08");
        internal static string syncStep09 => Get("syncStep09");
        internal static string syncStep10 => Get("syncStep10");
        internal static string syncStep11 => Get("syncStep11");
        internal static string syncStep12 => Get("syncStep12");
        internal static string syncStep13 => Get("syncStep13");
        internal static string tblQBSync => Get("tblQBSync");
        internal static string tblSettings => Get("tblSettings");
        internal static string updatingTransactions => Get("updatingTransactions");
    }
}
