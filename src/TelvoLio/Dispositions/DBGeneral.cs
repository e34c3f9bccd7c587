using System;
using System.Data;

namespace TelvoLio.Dispositions
{
    /// <summary>Values read from and written into the FFL disposition window's tables (written from its calls).</summary>
    internal static class DBGeneral
    {
        /// <summary>The first row's value of the column as text; empty when the table has no row or no such column.</summary>
        public static string GetDataValue(DataTable table, string column)
        {
            if (table == null || table.Rows.Count == 0 || !table.Columns.Contains(column))
                return string.Empty;
            return Convert.ToString(table.Rows[0][column]);
        }

        /// <summary>A text as a statement's value takes it: its surrounding blanks removed.</summary>
        public static string ConvertStringToSQLString(string text)
        {
            return (text ?? string.Empty).Trim();
        }

        /// <summary>A text as a statement's value takes it, cut to the column's length.</summary>
        public static string ConvertStringToSQLString(string text, int maxLength)
        {
            string value = ConvertStringToSQLString(text);
            return value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

    }

    /// <summary>The lengths of the vendor record's text columns (dbo.Vendor: nvarchar(255)).</summary>
    internal static class BaseQuery
    {
        public const int MAXNFATRUST = 255;
        public const int MAXSTORENAME = 255;
        public const int MAXADDRESS = 255;
        public const int MAXCITYSTATEZIP = 255;
        public const int MAXPHONENUMBER = 255;
    }

    /// <summary>A column's value read as SQL Server keeps a yes/no (bit 1/0 or true/false); empty reads as no.</summary>
    internal static class TSQL
    {
        public static bool ConvertToBoolean(object value)
        {
            if (value == null || value == DBNull.Value)
                return false;
            string text = Convert.ToString(value).Trim();
            if (text == "1")
                return true;
            if (text == "0" || text.Length == 0)
                return false;
            return Convert.ToBoolean(value);
        }
    }
}
