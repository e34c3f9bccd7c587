using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the main window and options (written from their callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Puts a file found in the download folder of the FTP check on the list of files to import (ftp_imports),
        /// once: a name already listed is left as it is.
        /// </summary>
        public void BulkUploadImport(string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("IF NOT EXISTS (SELECT 1 FROM [ftp_imports] WHERE [file_name] = @name) INSERT INTO [ftp_imports] ([file_name], [listed_on]) VALUES (@name, @now)",
                    new { name = para_string_1, now = DateTime.Now });
            }
        }

        /// <summary>True when the stored setting (table settings) of that name holds that value (case ignored).</summary>
        public bool CheckSetting(string para_string_1, string para_string_2)
        {
            return string.Equals((GetSettingByName(para_string_1) ?? string.Empty).Trim(), (para_string_2 ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A stored setting read as a yes/no (see StringExtensions.ToBool); the default when none is stored.</summary>
        public bool GetAppParameter(string para_string_1, bool para_bool_1)
        {
            string stored = GetSettingByName(para_string_1);
            return stored.IsEmpty() ? para_bool_1 : stored.ToBool();
        }

        /// <summary>The main window's status count: one row whose VisitCount is the number of sessions recorded (systemevent).</summary>
        public DataTable GetBranding()
        {
            using (IDbConnection cnn = OpenConnection())
            {
                var table = new DataTable();
                table.Load(cnn.ExecuteReader("SELECT COUNT(*) AS VisitCount FROM systemevent"));
                return table;
            }
        }

        /// <summary>A stored setting read as a whole number; 0 when none is stored or it holds no number.</summary>
        public int GetConfigValue(string para_string_1)
        {
            return GetSettingByName(para_string_1).ToInt();
        }

        /// <summary>
        /// A property kept for the whole program under that name: the value the program last stored under it as a
        /// user setting (user_settings, any user); the default when none is stored. With convert the value is given
        /// as a yes/no ("True" or "False", see StringExtensions.ToBool).
        /// </summary>
        public string GetGlobalProperty(string para_string_1, string para_string_2, bool convert)
        {
            string stored;
            using (IDbConnection cnn = OpenConnection())
            {
                stored = cnn.ExecuteScalar<string>("SELECT TOP 1 setting_value FROM user_settings WHERE setting = @setting ORDER BY id DESC",
                    new { setting = para_string_1 });
            }
            if (string.IsNullOrEmpty(stored))
                return para_string_2;
            return convert ? stored.ToBool().ToString() : stored;
        }

        /// <summary>Adds the row to the table it came from (its table's name): see InsertRow.</summary>
        public void ImportRow(DataRow para_row_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                InsertRow(cnn, para_row_1);
            }
        }

        /// <summary>The rights of the user in that group of modules: the modules of that type the user holds (as GetModuleButtonsDT).</summary>
        public DataTable Privilege(int para_int_1, string para_string_1)
        {
            return GetModuleButtonsDT(para_int_1, para_string_1);
        }

        /// <summary>Writes the row back to the table it came from, by its key column: see UpdateRowByKey.</summary>
        public void SaveData(DataRow para_row_1, string para_string_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                UpdateRowByKey(cnn, para_row_1, para_string_1);
            }
        }

        /// <summary>Records a check of the FTP download folder as a dated event (tb_Events) with the text given; the other values are not used.</summary>
        public void UpdateFtpStatus(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("INSERT INTO tb_Events (EventDate, EventDescription) VALUES (@now, @text)", new { now = DateTime.Now, text = para_string_1 });
            }
        }

        /// <summary>Adds the row (built on an empty copy of its table) to the table it came from: see InsertRow.</summary>
        public void SaveRow(DataRow para_row_1)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                InsertRow(cnn, para_row_1);
            }
        }

        /// <summary>Writes the row back to the table it came from through the connection's database, by its key column: see UpdateRowByKey.</summary>
        public static void SaveRow(DBConnect para_dbconnect_1, DataRow para_row_1, string para_string_1)
        {
            using (IDbConnection cnn = new SqlConnection(para_dbconnect_1.connectionString))
            {
                cnn.Open();
                UpdateRowByKey(cnn, para_row_1, para_string_1);
            }
        }

        /// <summary>
        /// Inserts the row into the table its DataTable is named after: each of its columns that the table has,
        /// except the table's identity column, with its value as a parameter.
        /// </summary>
        private static void InsertRow(IDbConnection cnn, DataRow row)
        {
            var target = new DataTable();
            target.Load(cnn.ExecuteReader("SELECT TOP 0 * FROM [" + row.Table.TableName + "]"));
            var names = new List<string>();
            var p = new DynamicParameters();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!target.Columns.Contains(column.ColumnName) || target.Columns[column.ColumnName].AutoIncrement)
                    continue;
                p.Add("@p" + names.Count, row.IsNull(column) ? null : row[column]);
                names.Add(column.ColumnName);
            }
            cnn.Execute("INSERT INTO [" + row.Table.TableName + "] ([" + string.Join("], [", names) + "]) VALUES ("
                + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", p);
        }

        /// <summary>
        /// Updates the row of the table its DataTable is named after whose key column holds the row's key value:
        /// each other column of the row that the table has is set, each value a parameter (as UpdateRow builds its
        /// statement).
        /// </summary>
        private static void UpdateRowByKey(IDbConnection cnn, DataRow row, string key)
        {
            var target = new DataTable();
            target.Load(cnn.ExecuteReader("SELECT TOP 0 * FROM [" + row.Table.TableName + "]"));
            var sets = new List<string>();
            var p = new DynamicParameters();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (column.ColumnName == key || !target.Columns.Contains(column.ColumnName) || target.Columns[column.ColumnName].AutoIncrement)
                    continue;
                p.Add("@p" + sets.Count, row.IsNull(column) ? null : row[column]);
                sets.Add("[" + column.ColumnName + "] = @p" + sets.Count);
            }
            if (sets.Count == 0)
                return;
            p.Add("@key", row[key]);
            cnn.Execute("UPDATE [" + row.Table.TableName + "] SET " + string.Join(", ", sets) + " WHERE [" + key + "] = @key", p);
        }
    }
}
