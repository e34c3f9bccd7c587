using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// One-value queries of Global (written from its callers): the first column of the first row of a query, as text or
    /// as a yes/no value, and a one-column update. Failures are logged; with reportError they are also shown.
    /// </summary>
    public static class SQL
    {
        public static string GetValue(DBConnect db, string sql, bool reportError = true)
        {
            return GetValue(db, sql, string.Empty, reportError);
        }

        /// <summary>The first value the query returns as text, or defaultValue when it returns none.</summary>
        public static string GetValue(DBConnect db, string sql, string defaultValue, bool reportError)
        {
            try
            {
                DataTable table = db.Select(sql, 0, 0, "", "", "", false);
                if (table.Rows.Count == 0 || table.Columns.Count == 0 || table.Rows[0][0] is DBNull)
                {
                    return defaultValue;
                }
                return Convert.ToString(table.Rows[0][0]);
            }
            catch (Exception ex)
            {
                Report(ex, reportError);
                return defaultValue;
            }
        }

        /// <summary>The first value the query returns read as yes/no ("True", 1, "Y"); false when none.</summary>
        public static bool GetBoolean(DBConnect db, string sql, bool reportError = true)
        {
            return Utility.ExtensionMethods.ConvertToBool(GetValue(db, sql, string.Empty, reportError));
        }

        /// <summary>Sets one column of every row of a table; ok tells whether it ran.</summary>
        public static void Update(DBConnect db, string table, string column, object value, ref bool ok)
        {
            string sql = "UPDATE " + Bracket(table) + " SET " + Bracket(column) + " = @para_string_1";
            try
            {
                ok = db.ExecuteNonQuery(sql, false, 0, 0, Convert.ToString(value), "", 0) >= 0;
            }
            catch (Exception ex)
            {
                Report(ex, true);
                ok = false;
            }
        }

        private static string Bracket(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static void Report(Exception ex, bool show)
        {
            Log.add(ex.ToString(), "SQL", 0);
            if (show)
            {
                MessageBox.Show(ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
