using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// Query calls the windows make under other names (written from their callers). The table reads take the same
    /// optional values as Select (@para_int_1, @para_int_2, @para_string_1..3) and go through it.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The catalog a DBConnect made without one uses.</summary>
        public static string DefaultDatabase
        {
            get { return "telvolio"; }
        }

        /// <summary>The server (Data Source) of the program's SQL Server connection.</summary>
        public static string DBSQLHost
        {
            get { return new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).DataSource; }
        }

        /// <summary>Set when the connection's data may only be read (grids bound to it are then locked).</summary>
        public bool ReadOnly { get; set; }

        /// <summary>A connection to the catalog.</summary>
        public static DBConnect GetInstance(string catalog)
        {
            return new DBConnect(catalog);
        }

        public DataTable GetData(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        public DataTable Bind(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        public DataTable ToDataTable(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        public DataTable LoadRecord(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>A filtered table; empty or null fields are kept.</summary>
        public DataTable GetFilterData(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, false);
        }

        public DataTable ExecuteDataTable(string query)
        {
            return Select(query, 0, 0, "", "", "", false);
        }

        /// <summary>True when the query returns a row.</summary>
        public bool RecordExists(string query, bool purgeEmpty)
        {
            return Select(query, 0, 0, "", "", "", purgeEmpty).Rows.Count > 0;
        }

        /// <summary>
        /// Runs a statement with the same optional values as Select (@para_int_1..3, @para_string_1..2); returns the rows
        /// it changed. The flag's meaning is not known from the callers; it is not used.
        /// </summary>
        public int ExecuteNonQuery(string query, bool flag, int para_int_1, int para_int_2, string para_string_1, string para_string_2, int para_int_3)
        {
            int rows = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@para_int_1", para_int_1);
                    cmd.Parameters.AddWithValue("@para_int_2", para_int_2);
                    cmd.Parameters.AddWithValue("@para_int_3", para_int_3);
                    cmd.Parameters.AddWithValue("@para_string_1", para_string_1 ?? string.Empty);
                    cmd.Parameters.AddWithValue("@para_string_2", para_string_2 ?? string.Empty);
                    rows = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally { CloseConnection(); }
            }
            return rows;
        }

        public int ExecuteCommand(string query, bool flag, int para_int_1, int para_int_2, string para_string_1, string para_string_2, int para_int_3)
        {
            return ExecuteNonQuery(query, flag, para_int_1, para_int_2, para_string_1, para_string_2, para_int_3);
        }

        /// <summary>Runs a script batch by batch (batches split at GO lines); true when every batch ran.</summary>
        public bool ExecuteScript(string script)
        {
            bool ok = true;
            foreach (string batch in Regex.Split(script ?? string.Empty, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length > 0 && !Execute(batch))
                {
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>Writes the table's changes back (SqlUpdateDataTable).</summary>
        public bool UpdateData(DataTable table, bool manufacturing)
        {
            return SqlUpdateDataTable(table, manufacturing);
        }

        /// <summary>True when the server answers.</summary>
        public bool TestConnection()
        {
            bool open = CanOpenConnection();
            CloseConnection();
            return open;
        }

        /// <summary>Checks the connection; with "ErrorMSG" a failure is shown, with "Silent" only logged.</summary>
        public void Connect(string mode)
        {
            if (!TestConnection() && mode == "ErrorMSG")
            {
                MessageBox.Show("Cannot connect to the database server " + DBSQLHost + ".", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The user's data (GetUserData).</summary>
        public System.Collections.Generic.List<string>[] GetUserInfo(int user_id)
        {
            return GetUserData(user_id);
        }

        /// <summary>True when the table is in the connection's database. The two other names the callers pass (the same
        /// for every table) are not known; the check is by table name (CheckForTable).</summary>
        public static bool _CheckTableExists(DBConnect db, string tableName, string name2, string name3)
        {
            return db.CheckForTable(tableName);
        }

        public static bool _checkTableExists(DBConnect db, string tableName)
        {
            return db.CheckForTable(tableName);
        }

        public static bool _execNonQuery(DBConnect db, string sql)
        {
            return db.Execute(sql);
        }

        public static void _closeConn(DBConnect db)
        {
            db.CloseConnection();
        }
    }
}
