namespace TelvoLio.ImportDated
{
    /// <summary>
    /// The two display options of the dated import report (written from its caller, ImportDatedReport): stored
    /// settings of the program (the settings table) read as yes/no; an option not stored is off.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>Addresses are shown with the ZIP+4 code.</summary>
        public static bool UseZipPlus4
        {
            get { return Stored("UseZipPlus4"); }
        }

        /// <summary>The FFL's expiry date is shown.</summary>
        public static bool ShowFFLExpDate
        {
            get { return Stored("ShowFFLExpDate"); }
        }

        private static bool Stored(string name)
        {
            using (DataAccess data = new DataAccess())
            {
                return data.GetSettingBool(name);
            }
        }
    }
}
