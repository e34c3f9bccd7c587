namespace TelvoLio
{
    /// <summary>
    /// The licence-check options the assembly windows' licence box reads (written from its reads):
    /// whether licence numbers are checked online, and whether a checked licence fills in the
    /// vendor's details. Both are the program's yes/no settings (DBConnect.GetSettingsBool).
    /// </summary>
    public partial class DBConnect
    {
        public static bool enableFFLValidation
        {
            get
            {
                using (DBConnect db = new DBConnect())
                {
                    return db.GetSettingsBool("EnableFFLValidation");
                }
            }
        }

        public static bool AutoFillFFL
        {
            get
            {
                using (DBConnect db = new DBConnect())
                {
                    return db.GetSettingsBool("AutoFillFFL");
                }
            }
        }
    }
}
