/*
 * Runs named SQL Server commands for the rest of the program and turns their results into
 * DataTables, strings, integers or flags. Each query or update method first calls OpenConnection,
 * which puts a freshly opened SqlConnection in the shared connection field. It then binds its
 * arguments with AddWithValue, runs the command through a SqlDataAdapter, ExecuteScalar,
 * ExecuteNonQuery or SqlBulkCopy, and calls CloseConnection in a finally block. When the
 * connection cannot be opened, the method skips its work and returns its starting value. Most
 * failures are written to AppLog; a few are swallowed or shown in a MessageBox. FormatTable and
 * Center render a DataTable as centred text columns for log messages.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;


namespace DataAccess {


    /// <summary>
    /// This class contains all the DA related functionalities like building connection to db and returning dataset / datatable
    /// </summary>
    internal sealed class DatabaseAccess : System.IDisposable
    {
        #region "Member Variables"

        /// <summary>
        /// Shared by every method. OpenConnection and checkDBConnection replace it with a new
        /// instance, and CloseConnection closes and disposes whatever it holds at that moment, so
        /// each call depends on it still holding the connection its own OpenConnection set.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Checked by Dispose(bool) so that a second Dispose call does not close the connection
        /// again while the flag is set.
        /// </summary>
        private bool disposed;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Creates the database connection.
        /// </summary>
        public DatabaseAccess()
        {
            // Builds the connection without opening it, so Dispose on an instance that never ran a
            // query still has an object to Close.
            initEditor();
        }

        private void initEditor()
        {
            // The connection string is read from StringTable; the later methods that open a
            // connection read the same entry.
            connection = new SqlConnection(StringTable.Get(5140));
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Function to check that the database connection can be opened
        /// </summary>
        public bool checkDBConnection()
        {
            // A new connection is made before opening, so this check never reuses one left from an
            // earlier call. Only SqlException is caught here; any other exception from Open
            // reaches the caller. The connection is left open on success.
            connection = new SqlConnection(StringTable.Get(5140));
            try
            {
                connection.Open();
                return ResourceBlob.ReadInt32(796) != 0;
            }
            catch (SqlException sqlex)
            {
                // The full exception text, not just its message, goes to the log before the
                // failure flag read from ResourceBlob is returned.
                AppLog.WriteLog(sqlex.ToString(), StringTable.Get(519), ResourceBlob.ReadInt32(800));
                return ResourceBlob.ReadInt32(804) != 0;
            }
        }

        /// <summary>
        /// Gate for every query and update method: they run their command only when this returns
        /// true. The connection field is replaced on each call, so the later command and
        /// CloseConnection both act on the instance opened here.
        /// </summary>
        private bool OpenConnection()
        {
            connection = new SqlConnection(StringTable.Get(5140));
            try
            {
                connection.Open();
                return ResourceBlob.ReadInt32(808) != 0;
            }
            catch (SqlException sqlex)
            {
                // SqlException.Number is the server error number; a value of 0 comes from the
                // client side rather than from a server error.
                int errorNumber = sqlex.Number;

                if (errorNumber == 0)
                {
                    // MessageBox.Show blocks until the user dismisses it, so a failed open on the
                    // UI thread waits for the user before the method returns.
                    MessageBox.Show(StringTable.Get(1202));
                }
                else if (errorNumber == ResourceBlob.ReadInt32(812))
                {
                    // A second server error number, read from ResourceBlob, gets its own message;
                    // any other number shows nothing and falls through to the return.
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(1299));
                }

                return ResourceBlob.ReadInt32(816) != 0;
            }
        }

        /// <summary>
        /// Closes the connection only on the first call with disposing set; the flag assigned
        /// afterwards comes from ResourceBlob.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposed)
            { 
                if (disposing)
                {
                    // Free other state
                    connection.Close();
                }
            }
            disposed = ResourceBlob.ReadInt32(820) != 0;
        }

        /// <summary>
        /// Called from the finally block of every query and update method, after the command has
        /// run or failed. Both Close and Dispose act on the current field value. No caller here
        /// reads the returned flag.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                connection.Close();
                connection.Dispose();

                return ResourceBlob.ReadInt32(824) != 0;
            }
            catch (SqlException sqlex)
            {
                // Only the exception message is logged here, unlike most other handlers, which log
                // the full ToString text.
                AppLog.WriteLog(sqlex.Message, StringTable.Get(1386), ResourceBlob.ReadInt32(828));
                return ResourceBlob.ReadInt32(832) != 0;
            }
        }
        /// <summary>
        /// Function to implement IDisposable Interface to destroy the object and destructor.
        /// </summary>
        public void Dispose()
        {
            // Forwards a disposing flag read from ResourceBlob, then tells the GC that no
            // finalizer pass is needed for this object.
            Dispose(ResourceBlob.ReadInt32(836) != 0);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Function to get data to DataTable object.
        /// </summary>
        /// <param name="procedureName">Stored procedure to be executed.</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string procedureName, double fromValue = 0, double toValue = 0, int id = 0)
        {
            // The new, empty table is returned as-is when the connection cannot be opened. It is
            // also returned, possibly partly filled, when Fill throws.
            DataTable table = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(procedureName, connection);
                    // Three parameters are always sent, so a caller that omits them passes id 0
                    // and a range of 0 to 0.
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(4691), id);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(5406), fromValue);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(5433), toValue);
                    adapter.Fill(table);

                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(840));
                }
                finally
                {
                    // Runs even when Fill failed, so the null-row pruning below sees whatever rows
                    // were loaded. A table with no rows skips the loop.
                    CloseConnection();
                    // The start index and step come from ResourceBlob. Rows loaded by Fill are
                    // Unchanged, so Delete only marks them as Deleted and leaves them in Rows. The
                    // count and the indices therefore stay the same during the loop, and each row
                    // is tested once before any removal.
                    for (int i = ResourceBlob.ReadInt32(844);
                         i < table.Rows.Count;
                         i += ResourceBlob.ReadInt32(852))
                    {
                        // A row is dropped when the column at the index read from ResourceBlob
                        // holds DBNull.
                        if (table.Rows[i].IsNull(ResourceBlob.ReadInt32(848)))
                        {
                            table.Rows[i].Delete();
                        }
                    }
                    // AcceptChanges physically removes the rows marked Deleted above and resets
                    // the state of the remaining rows to Unchanged.
                    table.AcceptChanges();
                }
            }
            return table;
        }

        /// <summary>
        /// Looks up rows for one id through a procedure named in StringTable. Unlike GetDataTable,
        /// it keeps rows with null columns and sends a single parameter.
        /// </summary>
        public DataTable GetDataTableById(int id)
        {
            DataTable table = new DataTable();
            string procedureName = StringTable.Get(5460);
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(procedureName, connection);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(1952), id);

                    adapter.Fill(table);
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(856));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return table;
        }

        /// <summary>
        /// Always binds two ints and two strings, with defaults of 0 and empty. A call such as
        /// ExecuteQuery("p", 3) binds to this overload, because 3 is an int and not a bool.
        /// </summary>
        public DataTable ExecuteQuery(string procedureName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            DataTable table = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(procedureName, connection);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    adapter.SelectCommand.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    adapter.Fill(table);

                }
                catch (Exception ex)
                {
                    // The procedure name is appended after the exception text so the log shows
                    // which call failed; the other handlers that log with string.Concat do the
                    // same.
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(860));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return table;
        }

        /// <summary>
        /// Selected when the second argument is a bool. The first column of the first result row
        /// goes through Convert.ToString, so both a missing row (null) and DBNull become an empty
        /// string, as does any exception, since result starts empty.
        /// </summary>
        public string ExecuteQuery(string procedureName, bool returnScalar, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            string result = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);

                    result = Convert.ToString(command.ExecuteScalar());


                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(864));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        /// <summary>
        /// Same four parameters as ExecuteQuery, but the command runs with ExecuteNonQuery and
        /// nothing is returned. Failures are logged with the procedure name.
        /// </summary>
        public void ExecuteProcedure(string procedureName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);

                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(868));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Adds three more string parameters to the four of the shorter overload. Its catch has no
        /// body, so a failed command leaves no log entry and the caller sees no sign of it.
        /// </summary>
        public void ExecuteProcedure(string procedureName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "", string thirdValue = "", string fourthValue = "", string fifthValue = "")
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    command.Parameters.AddWithValue(StringTable.Get(4787), thirdValue);
                    command.Parameters.AddWithValue(StringTable.Get(5576), fourthValue);
                    command.Parameters.AddWithValue(StringTable.Get(5603), fifthValue);

                    command.ExecuteNonQuery();
                }
                catch
                {

                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery. For statements that affect no rows,
        /// SqlCommand reports -1. On a failed open or an exception the caller gets the starting
        /// value read from ResourceBlob.
        /// </summary>
        public int ExecuteProcedureCount(string procedureName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "")
        {
            int result = ResourceBlob.ReadInt32(872);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    result = command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(876));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        /// <summary>
        /// Binds nine values under their own parameter names from StringTable, eight strings
        /// followed by one int, and discards any result.
        /// </summary>
        public void ExecuteCommand(string procedureName, string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8, int number)
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4877), value1);
                    command.Parameters.AddWithValue(StringTable.Get(4896), value2);
                    command.Parameters.AddWithValue(StringTable.Get(4911), value3);
                    command.Parameters.AddWithValue(StringTable.Get(4920), value4);
                    command.Parameters.AddWithValue(StringTable.Get(4931), value5);
                    command.Parameters.AddWithValue(StringTable.Get(928), value6);
                    command.Parameters.AddWithValue(StringTable.Get(4938), value7);
                    command.Parameters.AddWithValue(StringTable.Get(4961), value8);
                    command.Parameters.AddWithValue(StringTable.Get(4974), number);

                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(880));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Three ints and three strings with defaults. ExecuteCommand("p", 1) binds here, because 1
        /// is an int and not the bool of the next overload.
        /// </summary>
        public void ExecuteCommand(string procedureName, int firstId = 0, int secondId = 0, int thirdId = 0, string firstValue = "", string secondValue = "", string thirdValue = "")
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4995), thirdId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    command.Parameters.AddWithValue(StringTable.Get(4787), thirdValue);

                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(884));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Reads the scalar as text and parses it as an int. No result row gives null, and ToString
        /// then throws NullReferenceException. DBNull gives "", and Convert.ToInt32 then throws
        /// FormatException. Both are logged, and the starting value read from ResourceBlob is
        /// returned.
        /// </summary>
        public int ExecuteCommand(string procedureName, bool returnScalar = false, int firstId = 0, int secondId = 0, int thirdId = 0, string firstValue = "", string secondValue = "", string thirdValue = "")
        {
            int result = ResourceBlob.ReadInt32(888);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4995), thirdId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    command.Parameters.AddWithValue(StringTable.Get(4787), thirdValue);

                    result = Convert.ToInt32(command.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(892));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        /// <summary>
        /// Writes a binary blob with four text fields through a procedure named in StringTable. The
        /// result flag changes only when the affected-row count exceeds a threshold read from
        /// ResourceBlob.
        /// </summary>
        public bool SaveBinary(string key, string description, byte[] data, string firstValue, string secondValue)
        {
            bool result = ResourceBlob.ReadInt32(896) != 0;
            string procedureName = StringTable.Get(5630);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(5870), key);
                    command.Parameters.AddWithValue(StringTable.Get(5881), description);
                    // The binary parameter is added with an explicit SqlDbType, read from
                    // ResourceBlob, instead of letting AddWithValue infer it from the byte array.
                    command.Parameters.Add(StringTable.Get(5898), (SqlDbType)ResourceBlob.ReadInt32(900)).Value = data;
                    command.Parameters.AddWithValue(StringTable.Get(5909), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(5926), secondValue);
                    if (command.ExecuteNonQuery() > ResourceBlob.ReadInt32(904))
                    {
                        result = ResourceBlob.ReadInt32(908) != 0;
                    }
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(912));
                }
                finally
                {
                    CloseConnection();
                }

            }

            return result;
        }

        /// <summary>
        /// Updates one record by a string id through a procedure named in StringTable. The
        /// affected-row count decides the returned flag, as in SaveBinary.
        /// </summary>
        public bool UpdateRecord(string id, string key, string firstValue, string secondValue)
        {
            bool result = ResourceBlob.ReadInt32(916) != 0;
            string procedureName = StringTable.Get(5935);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(6135), id);
                    command.Parameters.AddWithValue(StringTable.Get(5870), key);
                    command.Parameters.AddWithValue(StringTable.Get(6156), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(6165), secondValue);
                    if (command.ExecuteNonQuery() > ResourceBlob.ReadInt32(920))
                    {
                        result = ResourceBlob.ReadInt32(924) != 0;
                    }
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(string.Concat(ex.ToString(), StringTable.Get(5559), procedureName), StringTable.Get(1386), ResourceBlob.ReadInt32(928));
                }
                finally
                {
                    CloseConnection();
                }

            }

            return result;
        }

        /// <summary>
        /// Copies every row of the table into the server table named by table.TableName, so callers
        /// must set TableName before calling. With no column mappings, SqlBulkCopy matches columns
        /// by position.
        /// </summary>
        public bool BulkInsert(System.Data.DataTable table)
        {
            bool result = ResourceBlob.ReadInt32(932) != 0;
            if (OpenConnection())
            {
                SqlBulkCopy bulkCopy = new SqlBulkCopy(connection);
                try
                {
                    bulkCopy.DestinationTableName = table.TableName;
                    try
                    {
                        bulkCopy.WriteToServer(table);
                        result = ResourceBlob.ReadInt32(936) != 0;
                    }
                    catch (Exception ex)
                    {
                        // The log entry holds a text rendering of the whole table from
                        // FormatTable, then the exception, so large tables give long entries.
                        AppLog.WriteLog(string.Concat(StringTable.Get(6172), FormatTable(table), StringTable.Get(6221), ex.ToString()), StringTable.Get(1386), ResourceBlob.ReadInt32(940));
                    }
                    finally
                    {
                        // The connection is closed here, inside the outer try, before the
                        // SqlBulkCopy is disposed in the outer finally.
                        CloseConnection();
                    }
                }
                finally
                {
                    if (bulkCopy != null)
                    {
                        ((IDisposable)bulkCopy).Dispose();
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Pushes the pending row changes of the table to the server table named by its TableName.
        /// Rows are inserted, updated or deleted according to their RowState.
        /// </summary>
        public bool UpdateTable(System.Data.DataTable table)
        {
            bool result = ResourceBlob.ReadInt32(944) != 0;
            if (OpenConnection())
            {
                try
                {
                    // The adapter's select text is a StringTable prefix followed by the table
                    // name. SqlCommandBuilder derives the insert, update and delete commands from
                    // that select, which needs a key column in its result for updates and deletes.
                    SqlDataAdapter adapter = new SqlDataAdapter(string.Concat(StringTable.Get(5100), table.TableName), connection);
                    try
                    {
                        SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
                        try
                        {
                            adapter.Update(table);
                            result = ResourceBlob.ReadInt32(948) != 0;
                        }
                        catch (Exception sEx)
                        {
                            // Errors from Update itself are shown in a MessageBox and not logged;
                            // only errors from building the adapter or the builder reach the outer
                            // catch and AppLog.
                            DialogResult loDialog = MessageBox.Show(sEx.ToString());
                        }
                        finally
                        {
                            if (builder != null) { builder.Dispose(); }
                        }
                    }
                    finally
                    {
                        if (adapter != null) { adapter.Dispose(); }
                    }
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(952));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        /// <summary>
        /// Two passes over the rows. The first finds each column's widest cell text, and headers
        /// then widen the width further. The second writes a header line, a rule line and one line
        /// per row, each cell centred in its width plus an extra amount. Example: cells "ab" and
        /// "abcd" under header "x" give width 4.
        /// </summary>
        public static string FormatTable(System.Data.DataTable table)
        {
            System.Text.StringBuilder builder = new StringBuilder();
            int[] widths = new int[table.Columns.Count];
            IEnumerator enumerator = table.Rows.GetEnumerator();
            try
            {
                // Explicit enumerator with disposal in finally, which a foreach loop would also
                // do. A table with no rows leaves every width at 0 until the header pass.
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    for (int i = ResourceBlob.ReadInt32(956); i < table.Columns.Count; i += ResourceBlob.ReadInt32(960))
                    {
                        int length = row[i].ToString().Length;
                        if (widths[i] < length)
                        {
                            widths[i] = length;
                        }
                    }
                }
            }
            finally
            {
                System.IDisposable disposable;
                disposable = (enumerator as System.IDisposable);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            for (int j = ResourceBlob.ReadInt32(964); j < table.Columns.Count; j += ResourceBlob.ReadInt32(968))
            {
                int len = table.Columns[j].ColumnName.Length;
                if (widths[j] < len)
                {
                    widths[j] = len;
                }
            }

            for (int columnIndex = ResourceBlob.ReadInt32(972); columnIndex < table.Columns.Count; columnIndex = columnIndex + ResourceBlob.ReadInt32(980))
            {
                String columnName = table.Columns[columnIndex].ColumnName;
                builder.Append(string.Concat(StringTable.Get(5129), Center(columnName, widths[columnIndex] + ResourceBlob.ReadInt32(976))));
            }

            // builder.Length is evaluated before this Append, so the rule is exactly as long as
            // the header line built so far. A table with no columns gives a rule of length 0.
            builder.Append(string.Concat(StringTable.Get(5132), new string((char)ResourceBlob.ReadInt32(984), builder.Length), StringTable.Get(5137)));
            // A new enumerator is needed because the first one was read to the end and then
            // disposed.
            enumerator = table.Rows.GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow dataRow =
                        (DataRow)enumerator.Current;
                    for (int i = ResourceBlob.ReadInt32(988); i < table.Columns.Count; i += ResourceBlob.ReadInt32(996))
                    {
                        string cellValue = dataRow[i].ToString();
                        builder.Append(string.Concat(StringTable.Get(5129), Center(cellValue, widths[i] + ResourceBlob.ReadInt32(992))));
                    }
                    // The same StringTable separator that follows the header also ends each row
                    // line.
                    builder.Append(StringTable.Get(5132));
                }
            }
            finally
            {
                System.IDisposable disposable;
                disposable = (enumerator as System.IDisposable);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Pads text on both sides up to the given width. extra is the width minus the text length.
        /// The left count uses integer division by a value read from ResourceBlob. The right count
        /// uses double division plus an added value, then truncation to int, so the two sides can
        /// differ. A negative count makes new string throw.
        /// </summary>
        private static string Center(string text, int width)
        {
            int extra = width - text.Length;
            return string.Concat(new string((char)ResourceBlob.ReadInt32(1000), extra / ResourceBlob.ReadInt32(1004)), text, new string((char)ResourceBlob.ReadInt32(1008), (int)(extra / ResourceBlob.ReadDouble(1012) + ResourceBlob.ReadDouble(1020))));
        }

        /// <summary>
        /// Reads one setting by key through a procedure named in StringTable. A missing row, a null
        /// value or a failure all give an empty string.
        /// </summary>
        public string GetSetting(string key)
        {
            string procedureName = StringTable.Get(1621);
            string result = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(721), key);

                    result = Convert.ToString(command.ExecuteScalar());


                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(1028));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        public string GetSetting(string key, string defaultValue, bool saveDefault = false)
        {
            string procedureName = StringTable.Get(1621);
            string result = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(721), key);

                    result = Convert.ToString(command.ExecuteScalar());
                    // The default is written only when the caller asks for it with saveDefault.
                    // Without saveDefault an empty lookup returns empty, and defaultValue is
                    // ignored.
                    if (string.IsNullOrEmpty(result) && saveDefault)
                    {
                        try
                        {
                            // SaveSetting opens and closes its own connection through the shared
                            // field, and logs its own command errors without rethrowing them. So
                            // result becomes defaultValue whenever SaveSetting returns, even if
                            // its write failed.
                            SaveSetting(key, defaultValue);
                            result = defaultValue;
                        }
                        catch
                        {
                            result = string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(1032));
                }
                finally
                {
                    CloseConnection();
                }

            }
            return result;
        }

        /// <summary>
        /// Writes a key and value pair through a procedure named in StringTable. Errors are logged,
        /// not thrown.
        /// </summary>
        public void SaveSetting(string key, string value)
        {
            string procedureName = StringTable.Get(6254);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(721), key);
                    command.Parameters.AddWithValue(StringTable.Get(917), value);
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(1036));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        public void ExecuteProcedureWithTimeout(string procedureName, int firstId = 0, int secondId = 0, string firstValue = "", string secondValue = "", int timeout = 600)
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), firstId);
                    command.Parameters.AddWithValue(StringTable.Get(4712), secondId);
                    command.Parameters.AddWithValue(StringTable.Get(4733), firstValue);
                    command.Parameters.AddWithValue(StringTable.Get(4760), secondValue);
                    // CommandTimeout is in seconds; the default of 600 allows ten minutes, and 0
                    // lets the command run with no limit.
                    command.CommandTimeout = timeout;
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AppLog.WriteLog(ex.ToString(), StringTable.Get(1386), ResourceBlob.ReadInt32(1040));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Runs a procedure with one id and one string. If anything in the try throws, it runs a
        /// second procedure named in StringTable instead.
        /// </summary>
        public void ExecuteWithFallback(string procedureName, int id = 0, string value = "")
        {

            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(4691), id);
                    command.Parameters.AddWithValue(StringTable.Get(4733), value);
                    command.ExecuteNonQuery();
                }
                catch
                {
                    // The fallback goes through ExecuteProcedureWithTimeout, which opens its own
                    // connection, logs its own failures and uses an int argument and a timeout
                    // read from ResourceBlob.
                    ExecuteProcedureWithTimeout(StringTable.Get(6390), id, ResourceBlob.ReadInt32(1044), value, "", ResourceBlob.ReadInt32(1048));
                }
                finally
                {
                    CloseConnection();
                }

            }
        }

        /// <summary>
        /// Stores a file's bytes under its name with the current local time from DateTime.Now. The
        /// affected-row count decides the flag. Exceptions are swallowed, so a failure returns the
        /// starting flag with no log entry.
        /// </summary>
        public bool InsertFile(string fileName, byte[] data)
        {
            bool result = ResourceBlob.ReadInt32(1052) != 0;
            string procedureName = StringTable.Get(6546);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(6762), fileName);
                    command.Parameters.AddWithValue(StringTable.Get(6779), DateTime.Now);
                    // The file content is bound with an explicit SqlDbType, read from
                    // ResourceBlob, as in SaveBinary.
                    command.Parameters.Add(StringTable.Get(6796), (SqlDbType)ResourceBlob.ReadInt32(1056)).Value = data;
                    if (command.ExecuteNonQuery() > ResourceBlob.ReadInt32(1060))
                    {
                        result = ResourceBlob.ReadInt32(1064) != 0;
                    }

                }
                catch
                {
                }
                finally
                {
                    CloseConnection();
                }

            }

            return result;
        }

        /// <summary>
        /// Same parameters and result rule as InsertFile, but through a different StringTable
        /// procedure. Exceptions are again swallowed without logging.
        /// </summary>
        public bool UpdateFile(string fileName, byte[] data)
        {
            bool result = ResourceBlob.ReadInt32(1068) != 0;
            string procedureName = StringTable.Get(6813);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedureName, connection);
                    command.Parameters.AddWithValue(StringTable.Get(6762), fileName);
                    command.Parameters.AddWithValue(StringTable.Get(6779), DateTime.Now);
                    command.Parameters.Add(StringTable.Get(6796), (SqlDbType)ResourceBlob.ReadInt32(1072)).Value = data;
                    if (command.ExecuteNonQuery() > ResourceBlob.ReadInt32(1076))
                    {
                        result = ResourceBlob.ReadInt32(1080) != 0;
                    }

                }
                catch
                {
                }
                finally
                {
                    CloseConnection();
                }

            }

            return result;
        }

        #endregion

    }

}
