/*
 * Wraps SQL Server access behind one class, and most of its public methods follow the same cycle.
 * TestConn replaces _oDBConn with a new, opened connection; the method builds a SqlCommand or
 * SqlDataAdapter on it and runs a query, stored procedure, bulk copy or adapter update; then a
 * finally block calls CloseConnection to close and dispose that connection. Errors in the command
 * step are caught and shown through Utility.ShowSqlErrors or a message box. Callers then get an
 * empty table, an empty string, zero or false. _oDBConn is the only state the methods share, and
 * TestConn must open it before any command uses it.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

#endregion USING DIRECTIVES

namespace Singletons
{
    /// <summary>
    /// Holds a single SqlConnection field that is swapped for a fresh instance on every call, so
    /// one object can serve many calls in sequence. Calls must not overlap, because each call
    /// replaces and then disposes the shared field.
    /// </summary>
    internal sealed class SqlDataAccess : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Every connection this class creates, in the constructor and in each test, is built from
        /// this one constant.
        /// </summary>
        private const string ConnectionString = "<connection string>";

        /// <summary>
        /// Replaced by CanConnect and TestConn before each use, and closed and disposed by
        /// CloseConnection at the end of each public database method.
        /// </summary>
        private SqlConnection _oDBConn;
        /// <summary>
        /// Set by Dispose2 so that repeated Dispose calls close the connection only once.
        /// </summary>
        private bool _bDisposed;

        #endregion Private Fields

        #region Constructors

        public SqlDataAccess()
        {
            // This first connection is never opened here; the first TestConn or CanConnect call
            // replaces it.
            _oDBConn = new SqlConnection(ConnectionString);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Verifies the connection.
        /// </summary>
        /// <returns></returns>
        public bool CanConnect()
        {
            // Builds a new connection rather than reusing the field, so a check after an earlier
            // call is not affected by a previously disposed instance.
            _oDBConn = new SqlConnection(ConnectionString);

            try
            {
                _oDBConn.Open();

                // Evaluates to true, reached only when Open did not throw.
                return (0 != 1);
            }
            catch
            {
                // Any exception from Open, not only SqlException, gives false here.
                return (0 != 0);
            }
        }

        /// <summary>
        /// Gate used by every data method: it returns true with _oDBConn open, or false when Open
        /// throws a SqlException, in which case the caller skips its work and returns its default.
        /// Other exception types from Open are not caught and reach the caller.
        /// </summary>
        private bool TestConn()
        {
            // A new instance is needed each time because CloseConnection disposed the previous one
            // at the end of the last call.
            _oDBConn = new SqlConnection(ConnectionString);

            try
            {
                _oDBConn.Open();

                return (0 != 1);
            }
            catch (SqlException)
            {
                return (0 != 0);
            }
        }

        /// <summary>
        /// Standard dispose pattern: bDisposing is true when called from Dispose, and only then is
        /// the managed connection closed.
        /// </summary>
        protected void Dispose2(bool bDisposing)
        {
            if (!_bDisposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (bDisposing)
                {
                    _oDBConn.Close();
                }
            }

            // Set even when the block above was skipped, so a second call does nothing.
            _bDisposed = (0 != 1);
        }

        /// <summary>
        /// Closes and then disposes the connection opened by TestConn; after this the field cannot
        /// be reopened, which is why TestConn always creates a new one.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                _oDBConn.Close();

                _oDBConn.Dispose();

                return (0 != 1);
            }
            catch (SqlException e)
            {
                // A SqlException raised while closing is shown to the user and reported as false
                // rather than rethrown.
                Utility.ShowSqlErrors(e.Message, "N/A", 0);

                return (0 != 0);
            }
        }

        /// <summary>
        /// Dispose2 is passed true so the connection is closed; the finalizer is then suppressed
        /// because nothing is left to release.
        /// </summary>
        public void Dispose()
        {
            Dispose2(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs a fixed query with the passed value and returns the result to caller.
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public DataTable QueryTable(string sValue)
        {
            const string Stmt = "<query 1>";

            var dtDataTable = new DataTable();

            // When the connection cannot be opened, no query runs and the new empty table is
            // returned.
            if (TestConn())
            {
                try
                {
                    var cmdRetrieveData = new SqlDataAdapter();

                    cmdRetrieveData.SelectCommand = new SqlCommand(Stmt, _oDBConn);

                    // sValue is bound as the @Created parameter, so the query text stays fixed and
                    // the value is never concatenated into it.
                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@Created", sValue);

                    cmdRetrieveData.Fill(dtDataTable);
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString(), "N/A", 0);
                }
                finally
                {
                    // Runs after both success and a caught error, so the connection opened by
                    // TestConn is always released.
                    CloseConnection();
                }
            }

            return dtDataTable;
        }

        public DataTable QueryNamedTable(string sID)
        {
            const string Stmt = "<query 2>";

            var dtDataTable = new DataTable();

            // The name is set before filling, and it carries over to BulkInsertTable or
            // UpdateTable if this table is later passed to them, since both take the target table
            // from dtTable.TableName.
            dtDataTable.TableName = "<table name>";

            if (TestConn())
            {
                try
                {
                    var cmdRetrieveData = new SqlDataAdapter();

                    cmdRetrieveData.SelectCommand = new SqlCommand(Stmt, _oDBConn);

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@ID", sID);

                    cmdRetrieveData.Fill(dtDataTable);
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString(), "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return dtDataTable;
        }

        public DataTable QueryTableWithParameter(string sID)
        {
            const string Stmt = "<query 3>";

            var dtDataTable = new DataTable();

            if (TestConn())
            {
                try
                {
                    var cmdRetrieveData = new SqlDataAdapter();

                    cmdRetrieveData.SelectCommand = new SqlCommand(Stmt, _oDBConn);

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@ID", sID);

                    cmdRetrieveData.Fill(dtDataTable);
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString(), "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return dtDataTable;
        }

        /// <summary>
        /// Runs a stored procedure and returns its first result set. The four paging and ordering
        /// values are always sent, and a caller that omits them sends 0, 0, "" and "". The
        /// procedure must accept all four parameters by these names.
        /// </summary>
        public DataTable ExecuteStoredTable(string sStoredProc, Int32 iPageNum = 0, Int32 iPageSize = 0, string sOrderByField = "", string sOrderByCategory = "")
        {
            var dtDataTable = new DataTable();

            if (TestConn())
            {
                try
                {
                    var cmdRetrieveData = new SqlDataAdapter();

                    cmdRetrieveData.SelectCommand = new SqlCommand(sStoredProc, _oDBConn);
                    // Without StoredProcedure the name would be run as plain command text and the
                    // parameters would not bind to the procedure.
                    cmdRetrieveData.SelectCommand.CommandType = CommandType.StoredProcedure;

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmdRetrieveData.SelectCommand.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    cmdRetrieveData.Fill(dtDataTable);
                }
                catch (Exception ex)
                {
                    // The procedure name is added to the error text so the message shows which
                    // call failed.
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return dtDataTable;
        }

        /// <summary>
        /// Executes a specific procedure with the passed parameters and returns
        /// a single value.
        /// </summary>
        /// <param name="sStoredProc"></param>
        /// <param name="bScalar"></param>
        /// <param name="iPageNum"></param>
        /// <param name="iPageSize"></param>
        /// <param name="sOrderByField"></param>
        /// <param name="sOrderByCategory"></param>
        public string ExecuteStoredString(string sStoredProc, bool bScalar, Int32 iPageNum = 0, Int32 iPageSize = 0, string sOrderByField = "", string sOrderByCategory = "")
        {
            // Stays empty when the connection test fails or the call throws, so an empty string
            // can mean either no value or a failure.
            var sReturnData = string.Empty;

            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmd.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmd.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmd.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    // ExecuteScalar returns the first column of the first row. Convert.ToString
                    // turns a null or DBNull result into an empty string instead of throwing.
                    sReturnData = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sReturnData;
        }

        /// <summary>
        /// Executes the stored procedure without the anticipation of a return value.
        /// </summary>
        /// <param name="sStoredProc"></param>
        public void ExecuteStoredProcedure(string sStoredProc, Int32 iPageNum = 0, Int32 iPageSize = 0, string sOrderByField = "", string sOrderByCategory = "", string sFilterField = "")
        {
            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmd.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmd.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmd.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    cmd.Parameters.AddWithValue("@sFilterField", sFilterField);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Writes the values of the row back to its table, matching the row by the
        /// passed key column.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="sKeyColumn"></param>
        public void SaveDataRow(DataRow row, string sKeyColumn)
        {
            // Builds an UPDATE-style statement from the row's own table. Every column except
            // sKeyColumn becomes an assignment with a parameter of the same name, and the key
            // column is used in the trailing condition. For example, a table with columns Id, Name
            // and Qty and key "Id" gives parameters Name, Qty and finally Id.
            if (TestConn())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();

                    cmd.Connection = _oDBConn;

                    var sbCommand = new StringBuilder();

                    // row.Table.ToString() returns the DataTable's TableName, so the row's table
                    // must be named after the target database table.
                    sbCommand.Append(string.Concat("<update>", row.Table.ToString(), "<set>"));

                    for (Int32 i = 0; i < row.Table.Columns.Count; i++)
                    {
                        string sColumn = row.Table.Columns[i].ColumnName.ToString();

                        // The comparison is ordinal and case-sensitive, so the key column must be
                        // passed with exactly the same casing as the column name.
                        if (!string.Equals(sColumn, sKeyColumn))
                        {
                            // The last column gets a different closing fragment so the assignment
                            // list does not end with a separator.
                            if (i == row.Table.Columns.Count - 1)
                                sbCommand.Append(string.Concat("<column>", sColumn, "<assign>", sColumn, "<last column end>"));
                            else
                                sbCommand.Append(string.Concat("<column>", sColumn, "<assign>", sColumn, "<column separator>"));

                            // The parameter takes the column name with no prefix, and its value is
                            // the row's current value, including DBNull.
                            cmd.Parameters.AddWithValue(sColumn, row[sColumn]);
                        }
                    }

                    // The key column appears only here, in the condition, and never among the
                    // assignments, so the key value itself is not updated.
                    sbCommand.Append(string.Concat("<where>", sKeyColumn, "<assign>", sKeyColumn));

                    // Looking the column up through Columns means an unknown key name throws here,
                    // and that error is caught below.
                    cmd.Parameters.AddWithValue(sKeyColumn, row[row.Table.Columns[sKeyColumn].ColumnName]);

                    cmd.CommandText = sbCommand.ToString();

                    // The scalar result is discarded; the call is made only for its effect on the
                    // table.
                    cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // Unlike the other methods, errors here go straight to a message box with only
                    // the exception message.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same parameter set as ExecuteStoredTable. It returns the row count reported by
        /// ExecuteNonQuery: 0 when the connection test fails or the call throws, and -1 when the
        /// procedure suppresses row counts.
        /// </summary>
        public int ExecuteStoredNonQuery(string sStoredProc, Int32 iPageNum = 0, Int32 iPageSize = 0, string sOrderByField = "", string sOrderByCategory = "")
        {
            int iRowsAffected = 0;

            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmd.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmd.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmd.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    // The value is assigned only after a successful execution, so a caught
                    // exception leaves the initial 0.
                    iRowsAffected = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return iRowsAffected;
        }

        public void ExecuteWithCustomParameters(string sStoredProc, string sParameter1, string sParameter2, string sParameter3, string sParameter4, string sParameter5, string sParameter6, string sParameter7, string sParameter8, int iParameter9)
        {
            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@Param1", sParameter1);

                    cmd.Parameters.AddWithValue("@Param2", sParameter2);

                    cmd.Parameters.AddWithValue("@Param3", sParameter3);

                    cmd.Parameters.AddWithValue("@Param4", sParameter4);

                    cmd.Parameters.AddWithValue("@Param5", sParameter5);

                    cmd.Parameters.AddWithValue("@Param6", sParameter6);

                    cmd.Parameters.AddWithValue("@Param7", sParameter7);

                    cmd.Parameters.AddWithValue("@Param8", sParameter8);

                    cmd.Parameters.AddWithValue("@Param9", iParameter9);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void ExecuteWithOptionalParameters(string sStoredProc, Int32 iPageNum = 0, Int32 iPageSize = 0, Int32 iOption = 0, string sOrderByField = "", string sOrderByCategory = "", string sFilterField = "")
        {
            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmd.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmd.Parameters.AddWithValue("@iOption", iOption);

                    cmd.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmd.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    cmd.Parameters.AddWithValue("@sFilterField", sFilterField);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public int ExecuteScalarInt(string sValue)
        {
            int iResult = 0;

            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand("<scalar query>", _oDBConn);

                    cmd.Parameters.AddWithValue("@Param", sValue);

                    // A null result makes ToString throw, and non-numeric text makes
                    // Convert.ToInt32 throw. Both land in the catch, so those cases also give 0.
                    iResult = Convert.ToInt32(cmd.ExecuteScalar().ToString());
                }
                catch
                {
                    // The finally block still runs after this return, so the connection is closed
                    // here as well.
                    return iResult;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return iResult;
        }

        /// <summary>
        /// Runs a stored procedure with the six paging, option and filter parameters and parses its
        /// scalar result as an int. A null, non-numeric or failed result is reported with the
        /// procedure name and gives 0.
        /// </summary>
        public int ExecuteScalarWithOptions(string sStoredProc, bool bOption = false, Int32 iPageNum = 0, Int32 iPageSize = 0, Int32 iOption = 0, string sOrderByField = "", string sOrderByCategory = "", string sFilterField = "")
        {
            int iResult = 0;

            if (TestConn())
            {
                try
                {
                    var cmd = new SqlCommand(sStoredProc, _oDBConn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@iPageNum", iPageNum);

                    cmd.Parameters.AddWithValue("@iPageSize", iPageSize);

                    cmd.Parameters.AddWithValue("@iOption", iOption);

                    cmd.Parameters.AddWithValue("@sOrderByField", sOrderByField);

                    cmd.Parameters.AddWithValue("@sOrderByCategory", sOrderByCategory);

                    cmd.Parameters.AddWithValue("@sFilterField", sFilterField);

                    // The result goes through ToString before parsing, so a numeric text value
                    // such as "42" is accepted as well as an integer column.
                    iResult = Convert.ToInt32(cmd.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    Utility.ShowSqlErrors(ex.ToString() + " - " + sStoredProc, "N/A", 0);

                    // Returning here still triggers the finally block, so CloseConnection runs
                    // before the method exits.
                    return iResult;
                }
                finally
                {
                    CloseConnection();
                }
            }

            return iResult;
        }

        /// <summary>
        /// Copies the table to the database table of the same name; when the bulk copy
        /// fails the rows are written through a data adapter instead.
        /// </summary>
        /// <param name="dtTable"></param>
        /// <returns></returns>
        public bool BulkInsertTable(DataTable dtTable)
        {
            // Stays false unless either the bulk copy or the fallback adapter update finishes.
            bool bResult = false;

            if (TestConn())
            {
                // The bulk copy works on the connection TestConn just opened, and the using block
                // disposes it after the finally has closed that connection.
                using (var bulkCopy = new SqlBulkCopy(_oDBConn))
                {
                    bulkCopy.DestinationTableName = dtTable.TableName;

                    try
                    {
                        // Sends every row of dtTable to the table named by dtTable.TableName,
                        // matching columns by position because no column mappings are set.
                        bulkCopy.WriteToServer(dtTable);

                        bResult = true;
                    }
                    catch
                    {
                        try
                        {
                            // Fallback path: a SELECT over the same table name lets
                            // SqlCommandBuilder generate the INSERT, UPDATE and DELETE commands
                            // that the adapter needs.
                            using (var adapter = new SqlDataAdapter(string.Concat("<select>", dtTable.TableName), _oDBConn))
                            using (var builder = new SqlCommandBuilder(adapter))
                            {
                                // Update writes rows according to their RowState, so only Added,
                                // Modified or Deleted rows reach the database here; Unchanged rows
                                // are skipped.
                                adapter.Update(dtTable);

                                bResult = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // When both paths fail, the whole table is rendered as text by
                            // FormatTableText and included with the error, so the rows that were
                            // not written can be seen.
                            Utility.ShowSqlErrors(string.Concat("<bulk insert failed>", FormatTableText(dtTable), "<error>", ex.ToString()), "N/A", 0);
                        }
                    }
                    finally
                    {
                        // Runs whether the bulk copy succeeded, fell back or failed, so the
                        // connection is closed before the bulk copy object is disposed.
                        CloseConnection();
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Renders the table as text with centred, equally wide columns.
        /// </summary>
        /// <param name="dtTable"></param>
        /// <returns></returns>
        public static string FormatTableText(DataTable dtTable)
        {
            // Works in two passes: it first finds a width for each column, then writes a header
            // row, a rule line and one line per data row, each cell centred to that width plus
            // two.
            var sbText = new StringBuilder();

            // Holds one width per column, starting at 0, and grows to the longest text seen in
            // that column.
            int[] iWidths = new int[dtTable.Columns.Count];

            foreach (DataRow row in dtTable.Rows)
            {
                for (Int32 i = 0; i < dtTable.Columns.Count; i++)
                {
                    int iLength = row[i].ToString().Length;

                    if (iWidths[i] < iLength)
                        iWidths[i] = iLength;
                }
            }

            // Header names are included too, so a column with short values but a long name is
            // still wide enough for its name.
            for (Int32 i = 0; i < dtTable.Columns.Count; i++)
            {
                int iLength = dtTable.Columns[i].ColumnName.Length;

                if (iWidths[i] < iLength)
                    iWidths[i] = iLength;
            }

            for (Int32 i = 0; i < dtTable.Columns.Count; i++)
            {
                string sColumn = dtTable.Columns[i].ColumnName;

                // Adding 2 gives every cell at least one space of padding on each side.
                sbText.Append(string.Concat("<cell>", CenterText(sColumn, iWidths[i] + 2)));
            }

            // The rule's dash count equals the header text built so far, so its length follows the
            // header row exactly.
            sbText.Append(string.Concat("<line break>", new string('-', sbText.Length), "<rule end>"));

            foreach (DataRow row in dtTable.Rows)
            {
                for (Int32 i = 0; i < dtTable.Columns.Count; i++)
                {
                    string sValue = row[i].ToString();

                    sbText.Append(string.Concat("<cell>", CenterText(sValue, iWidths[i] + 2)));
                }

                sbText.Append("<line break>");
            }

            return sbText.ToString();
        }

        /// <summary>
        /// Pads sText to iWidth, putting any odd extra space on the right. Example: "ab" at width 7
        /// gives padding 5, so 2 spaces go on the left and (int)(2.5 + 0.5) = 3 on the right.
        /// Callers always pass at least the text length plus 2, so the padding is never negative.
        /// </summary>
        private static string CenterText(string sText, int iWidth)
        {
            int iPadding = iWidth - sText.Length;

            // Integer division rounds the left side down, and adding 0.5 before truncating rounds
            // the right side up, so the two sides always add up to iPadding.
            return string.Concat(new string(' ', iPadding / 2), sText, new string(' ', (int)(iPadding / 2.0 + 0.5)));
        }

        /// <summary>
        /// Writes pending row changes in dtTable back to the table named by its TableName, through
        /// a SqlCommandBuilder generated from a SELECT on that name. It returns true only when
        /// Update completes.
        /// </summary>
        public bool UpdateTable(DataTable dtTable)
        {
            bool bResult = false;

            if (TestConn())
            {
                try
                {
                    using (var adapter = new SqlDataAdapter(string.Concat("<select>", dtTable.TableName), _oDBConn))
                    using (var builder = new SqlCommandBuilder(adapter))
                    {
                        try
                        {
                            adapter.Update(dtTable);

                            bResult = true;
                        }
                        catch (Exception exUpdate)
                        {
                            // Update failures go only to the console, so the user sees no message
                            // and the method returns false.
                            Console.WriteLine(exUpdate.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catch is reached only by errors that occur outside the inner catch,
                    // such as when the adapter or command builder is being created.
                    Utility.ShowSqlErrors(ex.ToString(), "N/A", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return bResult;
        }

        #endregion Methods
    }
}
