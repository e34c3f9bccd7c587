/*
 * Runs each database operation against the shared connection by fetching its SQL text from
 * StringTable, binding parameters by name and executing it. Each method calls TryOpenConnection
 * first, and when that reports failure it skips the work and returns its starting value. Otherwise
 * a finally block calls TryCloseConnection, so every successful open is matched by a close. Caught
 * errors are reported to one of InstanceHolder1292.Log, WriteEventLog or SingletonHolder43.Write
 * instead of being rethrown. Callers therefore see failure only as an empty table, an empty
 * string, null or an unchanged flag.
 */
namespace DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    internal sealed partial class SqlDataAccess : IDisposable
    {
        public void InsertRecord(int id, int code, int count, string text, DateTime timestamp)
        {
            // Both the command text and every parameter name come from StringTable, so the
            // placeholders in the SQL must match the names fetched for the five parameters.
            string sql = StringTable.Get(0xdb2);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, this.connection);
                    command.Parameters.AddWithValue(StringTable.Get(0xf08), id);
                    command.Parameters.AddWithValue(StringTable.Get(0xf1d), code);
                    command.Parameters.AddWithValue(StringTable.Get(0xf30), count);
                    command.Parameters.AddWithValue(StringTable.Get(0xf47), text);
                    command.Parameters.AddWithValue(StringTable.Get(0xf52), timestamp);
                    // The affected-row count is discarded, so a statement that matches no rows is
                    // not reported to the caller.
                    command.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    // The shared message string and a number that differs in each method go with
                    // the exception text to the log.
                    InstanceHolder1292.Log(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(140));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// On any exception inside the try the caught error is written out and null is returned.
        /// If no row matches, ExecuteScalar yields null and null is returned.
        /// </summary>
        public byte[] ReadBinary(int id, int index)
        {
            // This buffer is returned only when the connection fails to open, because every path
            // inside the try returns its own value.
            byte[] data = new byte[NumberTable.Get(144)];
            string sql = StringTable.Get(0xf6b);
            if (this.TryOpenConnection())
            {
                // This call runs before the try, so an exception it raises is not caught or
                // written out here.
                this.connection.ChangeDatabase(StringTable.Get(1));
                try
                {
                    SqlCommand command = new SqlCommand(sql, this.connection);
                    command.Parameters.AddWithValue(StringTable.Get(0xf08), id);
                    command.Parameters.AddWithValue(StringTable.Get(0x100d), index);
                    // A DBNull column value fails this cast, which lands in the catch and
                    // returns null instead.
                    return (byte[])command.ExecuteScalar();
                }
                catch (Exception exception)
                {
                    SingletonHolder43.Write(exception.ToString());
                    return null;
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            // When the connection fails to open, the caller gets a zero-filled array whose length
            // comes from NumberTable rather than null.
            return data;
        }

        /// <summary>
        /// Any exception is logged, and the table is still returned holding whatever Fill loaded
        /// before the failure.
        /// </summary>
        public DataTable LoadAllRows()
        {
            string sql = StringTable.Get(0x1016);
            DataTable table = new DataTable();
            if (this.TryOpenConnection())
            {
                try
                {
                    new SqlDataAdapter(sql, this.connection).Fill(table);
                }
                catch (Exception exception)
                {
                    InstanceHolder1292.Log(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(0x94));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return table;
        }

        /// <summary>
        /// This method catches only SqlException; any other exception leaves the method after the
        /// finally block has closed the connection.
        /// </summary>
        public DataTable LoadRowsByConstant()
        {
            string selectCommandText = StringTable.Get(0x12d2);
            DataTable dataTable = new DataTable();
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, this.connection);
                    // This binds the same parameter name as LoadRowsById, but with a fixed value
                    // from NumberTable instead of a caller's id.
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(0x133f), NumberTable.Get(0x98));
                    adapter.Fill(dataTable);
                }
                catch (SqlException exception)
                {
                    WriteEventLog(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(0x9c));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// This is the same flow as LoadRowsByConstant, with the caller's id bound to that
        /// parameter.
        /// </summary>
        public DataTable LoadRowsById(int id)
        {
            string selectCommandText = StringTable.Get(0x1344);
            DataTable dataTable = new DataTable();
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, this.connection);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(0x133f), id);
                    adapter.Fill(dataTable);
                }
                catch (SqlException exception)
                {
                    WriteEventLog(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(0xa0));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// This runs with no parameters and, like the two methods above, catches only SqlException.
        /// </summary>
        public DataTable LoadRowsDefault()
        {
            string selectCommandText = StringTable.Get(0x13b9);
            DataTable dataTable = new DataTable();
            if (this.TryOpenConnection())
            {
                try
                {
                    new SqlDataAdapter(selectCommandText, this.connection).Fill(dataTable);
                }
                catch (SqlException exception)
                {
                    WriteEventLog(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(0xa4));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return dataTable;
        }

        public string QueryScalarString(string key, string category)
        {
            // The empty string is returned when the connection fails to open or when the query
            // throws.
            string result = string.Empty;
            string sql = StringTable.Get(0x1426);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, this.connection);
                    // Parameters are added category first and then key, the reverse of the
                    // method's argument order; they are matched by name, not position.
                    command.Parameters.AddWithValue(StringTable.Get(0x1504), category);
                    command.Parameters.AddWithValue(StringTable.Get(0x150b), key);
                    // Whatever ExecuteScalar returns, including null when no row matches, is
                    // handed to SingletonHolder38.AsString for conversion.
                    result = SingletonHolder38.AsString(command.ExecuteScalar());
                }
                catch (Exception exception)
                {
                    InstanceHolder1292.Log(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(0xa8));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return result;
        }

        public bool BulkCopyTable(DataTable table)
        {
            // The flag starts from one NumberTable value and is changed to another only after
            // WriteToServer completes without throwing.
            bool flag = NumberTable.Get(0xac) != 0;
            if (this.TryOpenConnection())
            {
                using (SqlBulkCopy copy = new SqlBulkCopy(this.connection))
                {
                    // Rows are written to the server table named by the DataTable's TableName, so
                    // that name must match an existing destination table.
                    copy.DestinationTableName = table.TableName;
                    try
                    {
                        copy.WriteToServer(table);
                        flag = NumberTable.Get(0xb0) != 0;
                    }
                    catch (Exception exception)
                    {
                        WriteEventLog(exception.ToString(), StringTable.Get(0x736), NumberTable.Get(180));
                    }
                    finally
                    {
                        // The connection is closed here, inside the using block, before the
                        // SqlBulkCopy is disposed.
                        this.TryCloseConnection();
                    }
                }
            }
            return flag;
        }

        public bool UpdateTable(DataTable table)
        {
            // The flag keeps this starting value unless adapter.Update completes without throwing.
            bool flag = NumberTable.Get(0xb8) != 0;
            if (this.TryOpenConnection())
            {
                try
                {
                    // The command text is a StringTable prefix joined to the table's name.
                    // SqlCommandBuilder derives the insert, update and delete commands from this
                    // select command.
                    using (SqlDataAdapter adapter = new SqlDataAdapter(StringTable.Get(0x1512) + table.TableName, this.connection))
                    {
                        using (SqlCommandBuilder builder = new SqlCommandBuilder(adapter))
                        {
                            try
                            {
                                // Update sends each added, changed or deleted row through the
                                // generated commands.
                                adapter.Update(table);
                                flag = NumberTable.Get(0xbc) != 0;
                            }
                            catch (Exception exception)
                            {
                                // Errors from Update are written here. The outer catch handles
                                // only failures while building the adapter or command builder.
                                SingletonHolder43.Write(exception.ToString());
                            }
                        }
                    }
                }
                catch (Exception exception2)
                {
                    InstanceHolder1292.Log(exception2.ToString(), StringTable.Get(0x736), NumberTable.Get(0xc0));
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return flag;
        }
    }
}
