namespace TelvoLio
{
    /// <summary>Session state the main window's restore and shutdown handlers read (written from their callers).</summary>
    public partial class Global
    {
        /// <summary>
        /// The state of a database restore, as the restore window writes it to the settings (under the name it keeps in
        /// StringResources 287458).
        /// </summary>
        public static string RestoreStatus
        {
            get
            {
                using (DataAccess dataAccess = new DataAccess())
                    return dataAccess.GetSettingByName(Singletons.StringResources.GetString(287458));
            }
        }

        /// <summary>Set while the program shuts down, so background work is cancelled.</summary>
        public static bool IsShuttingDown { get; set; }
    }
}
