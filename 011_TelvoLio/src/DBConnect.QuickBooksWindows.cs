using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>The calls the QuickBooks windows of 011 make on DBConnect that no file of the tree holds, written from their callers.</summary>
    public partial class DBConnect
    {
        /// <summary>The rows of a query with its parameter values (the FFL invoice window reloading the QuickBooks item list), as Select gives them.</summary>
        public DataTable GetDataTable(string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>
        /// Keeps a QuickBooks record the windows just added in the local copy of its list (AddQBItem: the new item's row
        /// after QuickBooks gave it its ID): the row's columns update the stored row with the same ID, or make a new one
        /// when there is none. The table is the row's own (TableName); all values go as parameters.
        /// </summary>
        public void Update(DataRow row)
        {
            const string key = "ID";
            DataTable shape = row.Table;
            string table = "[" + shape.TableName.Replace("]", "]]") + "]";
            var sets = new List<string>();
            var names = new List<string>();
            var values = new List<string>();
            for (int i = 0; i < shape.Columns.Count; i++)
            {
                string column = "[" + shape.Columns[i].ColumnName.Replace("]", "]]") + "]";
                names.Add(column);
                values.Add("@p" + i);
                if (shape.Columns[i].ColumnName != key)
                    sets.Add(column + " = @p" + i);
            }
            string update = "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE [" + key + "] = @key";
            string insert = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")";
            if (TryOpen())
            {
                try
                {
                    foreach (string sql in new[] { update, insert })
                    {
                        SqlCommand cmd = new SqlCommand(sql, connection);
                        for (int i = 0; i < shape.Columns.Count; i++)
                            cmd.Parameters.AddWithValue("@p" + i, row[i] ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@key", shape.Columns.Contains(key) ? row[key] : DBNull.Value);
                        if (cmd.ExecuteNonQuery() > 0)
                            break;
                    }
                }
                catch (Exception ex)
                {
                    SaveErrToLog(ex.ToString(), "Update", LogType.Error);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
    }
}
