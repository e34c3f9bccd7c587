using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Row and connection calls of the disposition, QuickBooks and tools windows (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// Inserts the row into the table its DataTable is named after; columns whose value is empty (null, DBNull or "")
        /// are left to the table's defaults. True when the row was inserted (errors are logged).
        /// </summary>
        public bool InsertRow(DataRow row)
        {
            bool done = false;
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = connection;
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(row[column])))
                        {
                            continue;
                        }
                        string name = "@p" + columns.Count;
                        columns.Add("[" + column.ColumnName.Replace("]", "]]") + "]");
                        values.Add(name);
                        cmd.Parameters.AddWithValue(name, row[column]);
                    }
                    cmd.CommandText = "INSERT INTO [" + row.Table.TableName.Replace("]", "]]") + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
                    done = cmd.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return done;
        }

        /// <summary>Points this connection at another catalog.</summary>
        public void CreateSQLConnection(string catalog)
        {
            Catalog = catalog;
            Initialize();
        }
    }
}
