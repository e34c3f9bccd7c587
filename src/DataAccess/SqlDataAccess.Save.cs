/*
 * Writes rows to SQL Server through the class's shared connection, with one overload for a whole
 * DataTable and one for a single DataRow. Each overload opens the connection with
 * TryOpenConnection, builds a command from SQL text fetched from StringTable, and binds values
 * read from named columns. Some values pass through InstanceHolder0982.Invoke or Holder68.Invoke
 * and the rest are bound as strings. Errors are written through WriteEventLog and reported as
 * false. TryCloseConnection runs in finally whether the work succeeded or failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Returns false without logging when the connection cannot be opened. An empty table
        /// returns true with no statement executed.
        /// </summary>
        public bool Save(DataTable dataTable)
        {
            var result = false;

            var sSql = StringTable.Get(17231);

            if (TryOpenConnection())
            {
                try
                {
                    result = true;
                    // The command is built once and reused for every row, which is why its
                    // parameters are cleared after each execution.
                    var sqlCommand = CommandFactory.Create(sSql, connection);

                    for (var cont = 0; cont < dataTable.Rows.Count; cont++)
                    {
                        result = true;
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(18999), InstanceHolder0982.Invoke(dataTable.Rows[cont][StringTable.Get(8174)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(17080), InstanceHolder0982.Invoke(dataTable.Rows[cont][StringTable.Get(8189)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19014), InstanceHolder0982.Invoke(dataTable.Rows[cont][StringTable.Get(8212)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19029), Holder68.Invoke(dataTable.Rows[cont][StringTable.Get(19044)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19075), dataTable.Rows[cont][StringTable.Get(19090)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19121), dataTable.Rows[cont][StringTable.Get(19134)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19163), Holder68.Invoke(dataTable.Rows[cont][StringTable.Get(19176)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19211), dataTable.Rows[cont][StringTable.Get(19224)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19253), dataTable.Rows[cont][StringTable.Get(261)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19270), dataTable.Rows[cont][StringTable.Get(19283)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19312), dataTable.Rows[cont][StringTable.Get(19325)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19370), dataTable.Rows[cont][StringTable.Get(19385)].ToString());
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(5632), InstanceHolder0982.Invoke(dataTable.Rows[cont][StringTable.Get(5632)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19414), InstanceHolder0982.Invoke(dataTable.Rows[cont][StringTable.Get(19427)]));
                        sqlCommand.Parameters.AddWithValue(StringTable.Get(19458), dataTable.Rows[cont][StringTable.Get(19479)].ToString());

                        // One round trip per row. If a later row fails, the rows already executed
                        // are not undone by anything in this method.
                        sqlCommand.ExecuteNonQuery();
                        // Without this clear, the next row's AddWithValue calls would add a second
                        // set of parameters under the same names instead of replacing this row's
                        // values.
                        sqlCommand.Parameters.Clear();
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    // Code 496 sets this overload's log entries apart from the single-row
                    // overload, which uses 512.
                    WriteEventLog(ex.ToString(), StringTable.Get(1846), NumberTable.Get(496));
                    result = false;
                }
                finally
                {
                    // Runs after both success and failure, so the connection opened by
                    // TryOpenConnection is handed back even when a row throws. Its result does not
                    // change the returned value.
                    var lisRes = TryCloseConnection();
                }
            }

            return result;
        }

        public bool Save(DataRow dataRow)
        {
            var result = false;

            var sSql = StringTable.Get(19516);

            if (TryOpenConnection())
            {
                try
                {
                    var sqlCommand = CommandFactory.Create(sSql, connection);
                    result = true;

                    sqlCommand.Parameters.AddWithValue(StringTable.Get(18999), InstanceHolder0982.Invoke(dataRow[StringTable.Get(8174)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(17080), InstanceHolder0982.Invoke(dataRow[StringTable.Get(8189)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19014), InstanceHolder0982.Invoke(dataRow[StringTable.Get(8212)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19029), Holder68.Invoke(dataRow[StringTable.Get(19044)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19075), dataRow[StringTable.Get(19090)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19121), dataRow[StringTable.Get(19134)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19163), Holder68.Invoke(dataRow[StringTable.Get(19176)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19211), dataRow[StringTable.Get(19224)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19270), dataRow[StringTable.Get(19283)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19312), dataRow[StringTable.Get(19325)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19370), dataRow[StringTable.Get(19385)].ToString());
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(5632), InstanceHolder0982.Invoke(dataRow[StringTable.Get(5632)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19414), InstanceHolder0982.Invoke(dataRow[StringTable.Get(19427)]));
                    sqlCommand.Parameters.AddWithValue(StringTable.Get(19458), dataRow[StringTable.Get(19479)].ToString());

                    // The affected-row count is not checked, so a statement that touches zero rows
                    // still returns true.
                    var result2 = sqlCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (Exception ex)
                {
                    // An exception from any parameter lookup or from execution lands here, so
                    // false covers both bad input columns and database errors.
                    WriteEventLog(ex.ToString(), StringTable.Get(1846), NumberTable.Get(512));
                    result = false;
                }
                finally
                {
                    var lisRes = TryCloseConnection();
                }
            }

            return result;
        }
    }
}
