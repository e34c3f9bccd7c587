using System;
using System.Data;

namespace TelvoLio.CreationReports
{
    /// <summary>
    /// The session values and settings the dated creation book reads (written from its caller,
    /// DatedCreationBB): the full-FFL flag and the store's record (kept in Global), the report's
    /// yes/no settings (AppSetting rows, read as 1 or 0) and its help page.
    /// </summary>
    internal static class Client
    {
        public static bool _FullFFL
        {
            get { return Global._FullFFL; }
            set { Global._FullFFL = value; }
        }

        public static DataTable StoreINF
        {
            get { return Global._StoreInfoDT; }
            set { Global._StoreInfoDT = value; }
        }

        /// <summary>The setting of that name as a number: 1 for "1" or "True", else 0.</summary>
        public static int CheckAssyBi(string settingName)
        {
            string value;
            using (DBConnect db = new DBConnect())
            {
                value = (db.GetSetting(settingName) ?? string.Empty).Trim();
            }
            return value == "1" || value.Equals("True", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        public static void ShowHelpTopic(string topic)
        {
            HelpLauncher.Show(topic);
        }
    }

    /// <summary>The data source, parameter and icon names of the dated creation book report.</summary>
    internal static class ProgramInfo
    {
        public const string ReportDataSource = "dsLabels";
        public const string RptPrmNm_DealerLicense = "pDealerLicense";
        public const string RptPrmNm_StoreName = "pStoreName";
        public const string RptPrmNm_Exp_Print = "pExpPrint";
        public const string AppIcon = "$this.Icon";
    }
}
