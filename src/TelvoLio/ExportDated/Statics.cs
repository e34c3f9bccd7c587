using System;
using System.Data;

namespace TelvoLio.ExportDated
{
    /// <summary>The choices the dated export was opened with and the names of the settings it reads.</summary>
    public static class Statics
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s) with StoreName and StorePhone columns.</summary>
        public static DataTable StoreInfo { get; set; }

        public const string FreeGunsEnabled = "FreeGunsEnabled";
        public const string StoreID = "StoreID";
        public const string LocationID = "LocationID";
        public const string LongWeaponTotals = "LongWeaponTotals";
        public const string OldEllavan = "OldEllavan";
        public const string CurioorRelic = "CurioorRelic";

        /// <summary>The OldEllavan value of the 2004 federal book layout.</summary>
        public const string FedOldBB2004 = "2004";

        /// <summary>Help topic of the dated export.</summary>
        public const string ExportDatedSearch = "ExportDatedEllavan.htm";
    }

    /// <summary>The program's settings (the settings table) as the dated export reads them.</summary>
    public sealed class Settings
    {
        public static readonly Settings Default = new Settings();

        /// <summary>The stored value; a setting that is not stored reads as 0.</summary>
        public object GetSetting(string name)
        {
            string value = new DataAccess().GetSettingByName(name);
            return string.IsNullOrEmpty(value) ? 0 : value;
        }
    }

    public static class Helper
    {
        /// <summary>The value as text without leading or trailing blanks; null gives an empty text.</summary>
        public static string TrimmedString(object value)
        {
            return Convert.ToString(value).Trim();
        }
    }

    /// <summary>The rows of the dated export.</summary>
    public static class Excel
    {
        /// <summary>
        /// Runs the export procedure with the dates as @para_string_1/2, the store as @para_string_3, the
        /// location as @para_int_1 and the long-weapon totals choice as @para_int_2 (1 or 0); the
        /// filter text is not sent.
        /// </summary>
        public static DataTable GetEllaVanSection(DBConnect db, string procedure, string storeId, string locationId,
            string startDate, string endDate, string filter, bool longWeaponTotals)
        {
            int location;
            int.TryParse(locationId, out location);
            return db.Select(procedure, location, longWeaponTotals ? 1 : 0, startDate, endDate, storeId, false);
        }
    }
}
