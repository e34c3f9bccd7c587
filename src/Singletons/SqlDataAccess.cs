/*
 * Runs SQL Server queries and row changes for the application through one SqlConnection field
 * built from Globals.dataConnectionStr. Each public operation calls TryOpen, which replaces that
 * field with a fresh connection, opens it and switches to DatabaseName. The operation then runs
 * one command, and its finally block calls close to close and dispose that connection. Failures
 * are reported through Utils.showSqlError or ffl.sidekick.mr_grumpy.crash, or are swallowed, and
 * become a default result: an empty table, 0 or false. DatabaseName must be set before any
 * operation, because TryOpen passes it to ChangeDatabase on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Utility;

namespace Singletons
{
    internal class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Backing field for DatabaseName, which TryOpen reads on every open.
        /// </summary>
        private string _strStore;
        private SqlConnection _sqlConnection;
        /// <summary>
        /// Read and then set by ReleaseResources, so only its first call can close the connection.
        /// </summary>
        private bool _wasOpenOnEntry = false;

        /// <summary>
        /// The constructor only builds an unopened connection, so the field is never null when
        /// ReleaseResources runs after construction.
        /// </summary>
        public SqlDataAccess()
        {
            connect();
        }

        public string DatabaseName
        {
            get { return _strStore; }
            set { _strStore = value; }
        }

        void connect()
        {
            _sqlConnection = new SqlConnection(Globals.dataConnectionStr);
        }

        /// <summary>
        /// Replaces the connection field and tries a plain Open without switching database. On
        /// success, the opened connection stays in the field until the next TryOpen replaces it.
        /// </summary>
        public bool TestConnection()
        {
            _sqlConnection = new SqlConnection(Globals.dataConnectionStr);
            try
            {
                // Open the connection to see if there exists a database and a valid connection
                _sqlConnection.Open();
                return true;
            }
            catch (SqlException sqlEx)
            {
                Utils.showSqlError(sqlEx.Message, StringResources.GetString(12163), IntConstants.GetFlag(104952));
                return false;
            }
            
        }

        /// <summary>
        /// Shared entry step for every operation: builds a new connection each time, so no state
        /// carries over from a previous call. It returns true only when both Open and
        /// ChangeDatabase succeed.
        /// </summary>
        bool TryOpen()
        {
            _sqlConnection = new SqlConnection(Globals.dataConnectionStr);
            try
            {
                _sqlConnection.Open();
                // Open must come first, because ChangeDatabase needs an open connection.
                _sqlConnection.ChangeDatabase(DatabaseName);
                return true;
            }
            catch (SqlException ex)
            {
                int number = ex.Number;
                // Error number 0 and the number returned by IntConstants.GetFlag(104964) each get
                // their own message. Any other SQL error number returns false with no message.
                if (number == 0)
                {
                    DialogResult result = ffl.sidekick.mr_grumpy.crash(StringResources.GetString(12174));
                }
                else if (number == IntConstants.GetFlag(104964))
                {
                    ffl.sidekick.mr_grumpy.crash(StringResources.GetString(12271));
                }
                return false;
            }
        }

        /// <summary>
        /// Closes the connection only when called with disposing true and the flag is still false.
        /// The flag is set afterwards in every case, so a second call does nothing.
        /// </summary>
        protected virtual void ReleaseResources(bool disposing)
        {
            if (!_wasOpenOnEntry)
            {
                if (disposing)
                {
                    _sqlConnection.Close();
                }
            }
            _wasOpenOnEntry = true;
        }

        /// <summary>
        /// Called from the finally block of each operation: closes and then disposes the current
        /// connection. Only SqlException is handled here, so it is reported and false is returned,
        /// and each caller ignores that value.
        /// </summary>
        bool close()
        {
            try
            {
                _sqlConnection.Close();
                _sqlConnection.Dispose();
                return true;
            }
            catch (SqlException sqlEx)
            {
                Utils.showSqlError(sqlEx.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(104980));
                return false;
            }
        }

        /// <summary>
        /// Suppressing finalization follows the standard dispose pattern; the class itself declares
        /// no finalizer.
        /// </summary>
        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Fills a table from arbitrary query text. If TryOpen fails, the empty table created here
        /// is returned unchanged. A call with only a query string binds to this overload, because
        /// C# prefers the candidate that needs no default arguments.
        /// </summary>
        public DataTable FetchTable(string queryStr)
        {
            DataTable dataTable = new DataTable();

            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand(queryStr, _sqlConnection);
                    // Fill runs on the connection that TryOpen already opened, and close disposes
                    // that connection afterwards.
                    dataAdapter.Fill(dataTable);
                }
                catch (System.Exception i)
                {
                    DialogResult dialogResult = ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally 
                {
                    bool dummy1 = close();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Paged and sorted variant. The query text must refer to the four parameters added below
        /// by their resource names; the values are only bound, never spliced into the SQL text.
        /// </summary>
        public DataTable FetchTable(string queryStr, int recordPerPage = 0, int offSet = 0, string eSortColumn = "", string eSortOrder = "")
        {
            DataTable dataTable = new DataTable();

            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand(queryStr, _sqlConnection);

                    // AddWithValue infers the SQL type from the CLR value. Here it gives int for
                    // the two paging values and nvarchar for the two sort strings.
                    SqlParameter size = dataAdapter.SelectCommand.Parameters.AddWithValue(StringResources.GetString(44170), recordPerPage);
                    dataAdapter.SelectCommand.Parameters.AddWithValue(StringResources.GetString(44191), offSet);
                    SqlParameter sortc = dataAdapter.SelectCommand.Parameters.AddWithValue(StringResources.GetString(44212), eSortColumn);
                    SqlParameter orderc = dataAdapter.SelectCommand.Parameters.AddWithValue(StringResources.GetString(44239), eSortOrder);

                    dataAdapter.Fill(dataTable);
                }
                catch (System.Exception i)
                {
                    // Errors here go to Utils.showSqlError with their own flag, unlike the first
                    // overload, which uses ffl.sidekick.mr_grumpy.crash.
                    Utils.showSqlError(i.Message, StringResources.GetString(12358), IntConstants.GetFlag(104992));
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Returns the count that SqlCommand.ExecuteNonQuery reports. It returns 0 when opening
        /// fails or the command throws, so a caller cannot tell a failure from zero affected rows.
        /// </summary>
        public int ExecuteNonQuery(string queryStr)
        {
            int intResult = 0;
            if (TryOpen())
            {
                try
                {
                    intResult = new SqlCommand(queryStr, _sqlConnection).ExecuteNonQuery();
                }
                catch (System.Exception i)
                {
                    ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return intResult;
        }


        /// <summary>
        /// The result comes from ExecuteNonQuery, exactly as in the method above, and falls back to
        /// 0 on any failure.
        /// </summary>
        public int ExecuteScalar(string queryStr)
        {
            int intResult = 0;
            if (TryOpen())
            {
                try
                {
                    intResult = new SqlCommand(queryStr, _sqlConnection).ExecuteNonQuery();
                }
                catch (System.Exception i)
                {
                    DialogResult dialogResult = ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return intResult;
        }

        /// <summary>
        /// Same flow as ExecuteNonQuery above. The boolean from close is simply discarded.
        /// </summary>
        public int ExecuteCommand(string queryStr)
        {
            int intResult = 0;
            if (TryOpen())
            {
                try
                {
                    intResult = new SqlCommand(queryStr, _sqlConnection).ExecuteNonQuery();
                }
                catch (System.Exception i)
                {
                    DialogResult dialogResult = ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally
                {
                    close();
                }
            }

            return intResult;
        }

        /// <summary>
        /// Uses the same ExecuteNonQuery result and the same fallback to 0 as the methods above.
        /// </summary>
        public int ExecuteCountCommand(string queryStr)
        {
            int intResult = 0;
            if (TryOpen())
            {
                try
                {
                    intResult = new SqlCommand(queryStr, _sqlConnection).ExecuteNonQuery();
                }
                catch (System.Exception i)
                {
                    DialogResult dialogResult = ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return intResult;
        }

        /// <summary>
        /// Pushes the pending row changes of dtable back to the table it names. It returns true
        /// only when Update completes without throwing.
        /// </summary>
        public bool UpdateTable(DataTable dtable)
        {
            bool success = false;

            if (TryOpen())
            {
                try
                {
                    // The select text is a resource string concatenated with dtable.TableName.
                    // SqlCommandBuilder derives the insert, update and delete commands from that
                    // select, which requires it to return a key column. Both using blocks dispose
                    // before the finally block closes the connection.
                    using (SqlDataAdapter mySqlDataAdapter = new SqlDataAdapter(StringResources.GetString(63262) + dtable.TableName, _sqlConnection))
                    using (SqlCommandBuilder mySqlCommandBuilder = new SqlCommandBuilder(mySqlDataAdapter))
                    {
                        try
                        {
                            // Update sends one command for each added, modified or deleted row
                            // according to its RowState.
                            mySqlDataAdapter.Update(dtable);
                            success = true;
                        }
                        catch (System.Exception i)
                        {
                            ffl.sidekick.mr_grumpy.crash(i.Message);
                        }
                    }
                }
                catch (System.Exception i)
                {
                    ffl.sidekick.mr_grumpy.crash(i.Message);
                }
                finally
                {
                    close();
                }
            }

            return success;
        }

        /// <summary>
        /// Runs one statement with a custom timeout and returns nothing, so failures are visible
        /// only through Utils.showSqlError.
        /// </summary>
        public void ExecuteWithTimeout(string query, int timeOut = 600, bool startTransaction = false)
        {
            if (TryOpen())
            {
                try
                {
                    // When startTransaction is true, the open connection is switched to a second
                    // database named by resource string 12490, replacing the DatabaseName selected
                    // in TryOpen.
                    if (startTransaction)
                    {
                        _sqlConnection.ChangeDatabase(StringResources.GetString(12490));
                    }

                    SqlCommand cmd = new SqlCommand(query, _sqlConnection);
                    // CommandTimeout is in seconds, so the default of 600 allows 10 minutes; a
                    // value of 0 means no limit.
                    cmd.CommandTimeout = timeOut;
                    int nbRow = cmd.ExecuteNonQuery();
                    // Returning from inside try still runs the finally block, so the connection is
                    // closed on success too.
                    return;
                }
                catch (System.Exception e)
                {
                    Utils.showSqlError(e.Message, StringResources.GetString(12358), IntConstants.GetFlag(105020));
                }
                finally
                {
                    bool dummy1 = close();
                }
            }
        }

        /// <summary>
        /// Inserts one row using query text from resources. Each parameter takes its value from the
        /// row column of the same name.
        /// </summary>
        public bool InsertRow(DataRow dataRow)
        {
            bool success = false;
            string createQuery = StringResources.GetString(399609);

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(createQuery, _sqlConnection);

                    try
                    {
                        // If reading this column throws, for example because the row's table has
                        // no column of that name, the same parameter is filled from a second
                        // column instead.
                        cmd.Parameters.AddWithValue(StringResources.GetString(21088), dataRow[StringResources.GetString(21088)]);
                    }
                    catch
                    { 
                        cmd.Parameters.AddWithValue(StringResources.GetString(21088), dataRow[StringResources.GetString(11045)]);
                    }

                    cmd.Parameters.AddWithValue(StringResources.GetString(32678), dataRow[StringResources.GetString(32678)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(98910), dataRow[StringResources.GetString(98910)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(98933), dataRow[StringResources.GetString(98933)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(98956), dataRow[StringResources.GetString(98956)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(98973), dataRow[StringResources.GetString(98973)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(98992), dataRow[StringResources.GetString(98992)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(99007), dataRow[StringResources.GetString(99007)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(99027), dataRow[StringResources.GetString(99027)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(99042), dataRow[StringResources.GetString(99042)]);

                    int nbRow = cmd.ExecuteNonQuery();
                    success = true;
                }
                catch
                {
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return success;
        }

        /// <summary>
        /// Same pattern as InsertRow: the same first-parameter fallback, then twelve more
        /// parameters, each named like its source column.
        /// </summary>
        public bool UpdateRow(DataRow dataRow)
        {
            bool success = false;
            string createQuery = StringResources.GetString(400121);

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(createQuery, _sqlConnection);

                    try
                    {
                        cmd.Parameters.AddWithValue(StringResources.GetString(21088), dataRow[StringResources.GetString(21088)]);
                    }
                    catch
                    {
                        cmd.Parameters.AddWithValue(StringResources.GetString(21088), dataRow[StringResources.GetString(11045)]);
                    }

                    cmd.Parameters.AddWithValue(StringResources.GetString(11358), dataRow[StringResources.GetString(11358)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11949), dataRow[StringResources.GetString(11949)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(131787), dataRow[StringResources.GetString(131787)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(131837), dataRow[StringResources.GetString(131837)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(131862), dataRow[StringResources.GetString(131862)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(131897), dataRow[StringResources.GetString(131897)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(132098), dataRow[StringResources.GetString(132098)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(131970), dataRow[StringResources.GetString(131970)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(132022), dataRow[StringResources.GetString(132022)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(262605), dataRow[StringResources.GetString(262605)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(262630), dataRow[StringResources.GetString(262630)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(50069), dataRow[StringResources.GetString(50069)]);

                    int nbRow = cmd.ExecuteNonQuery();
                    success = true;
                }
                catch
                {
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return success;
        }

        /// <summary>
        /// Deletes using seven parameters, each read from the row column of the same name. Unlike
        /// the two methods above, there is no fallback, so a missing column leads straight to a
        /// false result.
        /// </summary>
        public bool DeleteRow(DataRow dataRow)
        {
            bool success = false;
            string deleteQuery = StringResources.GetString(400955);

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(deleteQuery, _sqlConnection);

                    cmd.Parameters.AddWithValue(StringResources.GetString(11086), dataRow[StringResources.GetString(11086)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(20964), dataRow[StringResources.GetString(20964)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11660), dataRow[StringResources.GetString(11660)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11645), dataRow[StringResources.GetString(11645)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11692), dataRow[StringResources.GetString(11692)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11701), dataRow[StringResources.GetString(11701)]);
                    cmd.Parameters.AddWithValue(StringResources.GetString(11712), dataRow[StringResources.GetString(11712)]);

                    cmd.ExecuteNonQuery();
                    success = true;
                }
                catch
                {
                }
                finally
                {
                    bool dummy1 = close();
                }
            }

            return success;
        }

    }
}
