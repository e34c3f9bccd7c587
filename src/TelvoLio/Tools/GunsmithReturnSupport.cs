using System;
using System.Data;

namespace TelvoLio.Tools
{
    /// <summary>The gunsmith return log's query (ReturnSQL.X in the Gunsmith Returns window), written from its caller and the log's columns.</summary>
    internal static class ReturnSQL
    {
        /// <summary>The return log's rows from the given record number on, in the order they were logged.</summary>
        public static DataTable GetGunsmithReturnRecords(DBConnect conn, int beginIndex)
        {
            return conn.Select("SELECT ID, RV_SERNUM, RV_DATE, RV_ITEM, RV_SERIAL, REASON_FF, DATESENT, SENT FROM RETURNLOG WHERE ID >= @para_int_1 ORDER BY ID",
                beginIndex, 0, "", "", "", false);
        }
    }

    /// <summary>The window's settings (AppSetting.Default.X): the first record number the return log lists, 0 for all.</summary>
    internal sealed class AppSetting
    {
        public static AppSetting Default { get; } = new AppSetting();

        public int BeginNumericIndex_GunsmithReturn { get; set; }
    }

    internal static class ExtentionMethod
    {
        /// <summary>Names the table after the database table its edits are written back to (DBConnect.SqlUpdateDataTable selects from it by name).</summary>
        public static void Data(DataTable table, string tableName)
        {
            table.TableName = tableName;
        }

        /// <summary>A cell value as a whole number; empty or unreadable values are 0.</summary>
        public static int ToIntSafe(this object value)
        {
            int result;
            return value != null && int.TryParse(Convert.ToString(value), out result) ? result : 0;
        }
    }
}
