using System.Data;

namespace TelvoLio
{
    /// <summary>Settings and query reads of Global and the options window (written from their callers).</summary>
    public static partial class Data
    {
        /// <summary>An application setting's value (DBConnect.GetSetting).</summary>
        public static string GetData(DBConnect db, string settingName)
        {
            return db.GetSetting(settingName);
        }

        /// <summary>An application setting's value; when it has none and create is set, it is stored with defaultValue.</summary>
        public static string GetData(DBConnect db, string settingName, string defaultValue, bool create)
        {
            return db.GetSetting(settingName, defaultValue, create);
        }

        /// <summary>The rows of a query (DBConnect.Select with its two number values).</summary>
        public static DataTable Get_Data_By_SQL(DBConnect db, string sql, int para_int_1, int para_int_2)
        {
            return db.Select(sql, para_int_1, para_int_2, "", "", "", false);
        }

        /// <summary>The table of firearms sold the acquisition window keeps its results in.</summary>
        public const string tableHardwareSold = "HardwareSold";

        /// <summary>The order of that table's rows.</summary>
        public const string sortHardwareSold = "AcquireDate";
    }
}
