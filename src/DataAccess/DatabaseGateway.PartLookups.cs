/*
 * Runs fixed lookup and load queries against SQL Server through the gateway's shared connection,
 * each taking its query text from ResourceStrings and its parameter names and settings from
 * ConfigValues. Every method follows the same cycle: OpenConnection, build a command or adapter on
 * the shared connection, execute, then CloseConnection in a finally block, so no open connection
 * is left between calls. When OpenConnection fails, the method returns its starting default: an
 * empty string, an empty table, or the initial count or flag. Errors are caught, not thrown, and
 * are either written to the event log or shown to the user, depending on the method.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TelvoLio.Utility;


namespace DataAccess
{
    sealed partial class DatabaseGateway : IDisposable
    {
        #region Functions

        /// <summary>
        /// Runs one parameterised command per row of dt, reusing a single SqlCommand and clearing
        /// its parameters after each execution so the next row can add the same names again. The
        /// result flag is reassigned before and after each execution, so when an exception ends the
        /// loop the method returns the value set just before the failing execution. The catch
        /// covers every exception type, and rows already executed stay applied.
        /// </summary>
        public bool SaveRows2(DataTable dt)
        {
            bool bReturn = ConfigValues.Get(792) != 0;
            string query = ResourceStrings.Get(22864);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    // The start index and the step size both come from configuration, so which
                    // rows are visited depends on those values.
                    int ctr = ConfigValues.Get(796);
                    while (ctr < dt.Rows.Count)
                    {
                        bReturn = ConfigValues.Get(800) != 0;
                        SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(22996), dt.Rows[ctr][ResourceStrings.Get(23001)]);
                        SqlParameter parameter2 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(7472), StringUtil.GetInteger(dt.Rows[ctr][ResourceStrings.Get(5717)]));
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        bReturn = ConfigValues.Get(804) != 0;
                        ctr += ConfigValues.Get(808);
                    }
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.ToString(), ResourceStrings.Get(271), ConfigValues.Get(812));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Runs a scalar query that takes one parameter whose value comes from configuration, and
        /// turns the result into an integer. Only a SqlException is caught. Any other exception
        /// still closes the connection, but it then reaches the caller.
        /// </summary>
        public int GetRecordCount()
        {
            string query = ResourceStrings.Get(23024);
            int intReturn = ConfigValues.Get(816);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(23154), ConfigValues.Get(820));
                    object returnStr = DatabaseGateway.PerformScalarCommand(cmd);
                    string tempReturn;
                    // A null scalar, meaning no row came back, becomes an empty string, so
                    // GetInteger always gets a string rather than null.
                    if (returnStr == null) tempReturn = null; else tempReturn = returnStr.ToString();

                    if (tempReturn == null)
                        tempReturn = "";
                    intReturn = StringUtil.GetInteger(tempReturn);

                }
                catch (SqlException ex)
                {
                    WriteEventLog(ex.ToString(), ResourceStrings.Get(271), ConfigValues.Get(824));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return intReturn;
        }

        /// <summary>
        /// Fills a table from a query filtered by startPartRev. When the open or the fill fails,
        /// the caller gets an empty table with no columns, not null.
        /// </summary>
        public DataTable SelectTable(string startPartRev)
        {
            string query = ResourceStrings.Get(23159);
            DataTable result = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(query, connection));
                    SqlParameter parameter1 = DataUtil.CreateParameter(adapter.SelectCommand.Parameters, ResourceStrings.Get(23280), startPartRev);
                    DatabaseGateway.FillAdapter(adapter, result);
                }
                catch (SqlException myException)
                {
                    WriteEventLog(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(828));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns one scalar value for a part number and revision pair. GetSafeData converts the
        /// raw scalar, which may be null, to a string. When an error occurs, it is shown to the
        /// user in a message instead of being logged, and an empty string is returned.
        /// </summary>
        public string GetStringByTwoKeys(string strPartNo, string strPartRev)
        {
            string strReturn = string.Empty;
            string query = ResourceStrings.Get(23293);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    // The parameters are added revision first and then part number. Each one has
                    // its own name, so the order of the arguments is set by those names.
                    SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(7249), strPartRev);
                    SqlParameter parameter2 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(7256), strPartNo);
                    strReturn = DataUtil.GetSafeData(DatabaseGateway.PerformScalarCommand(cmd));
                }
                catch (Exception myException)
                {
                    MessageUtil.DisplayError(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(832));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Same single-scalar lookup as GetStringByTwoKeys, keyed on one customer part number.
        /// Errors are shown to the user, and an empty string is returned on failure.
        /// </summary>
        public string GetStringByKey(string strCustomerPartNo)
        {
            string strReturn = string.Empty;
            string query = ResourceStrings.Get(23519);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(9788), strCustomerPartNo);
                    strReturn = DataUtil.GetSafeData(DatabaseGateway.PerformScalarCommand(cmd));
                }
                catch (Exception myException)
                {
                    MessageUtil.DisplayError(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(836));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Single-scalar lookup keyed on a code. Failure shows an error message and returns an
        /// empty string.
        /// </summary>
        public string GetStringByCode(string strCode)
        {
            string strReturn = string.Empty;
            string query = ResourceStrings.Get(23610);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(9639), strCode);
                    strReturn = DataUtil.GetSafeData(DatabaseGateway.PerformScalarCommand(cmd));
                }
                catch (Exception myException)
                {
                    MessageUtil.DisplayError(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(840));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Loads a whole table with a query that takes no parameters. Only a SqlException is caught
        /// here.
        /// </summary>
        public DataTable FetchAllTable()
        {
            string query = ResourceStrings.Get(23735);
            DataTable result = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(query, connection));
                    DatabaseGateway.FillAdapter(adapter, result);
                }
                catch (SqlException myException)
                {
                    WriteEventLog(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(844));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Same as FetchAllTable but with a different query. It also writes a query-log entry on
        /// the open connection before running, and it catches every exception type.
        /// </summary>
        public DataTable FetchAllTableOpened()
        {
            string query = ResourceStrings.Get(23979);
            DataTable result = new DataTable();
            if (OpenConnection())
            {
                DatabaseGateway.WriteQueryLog(connection, ResourceStrings.Get(1894));
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(query, connection));
                    DatabaseGateway.FillAdapter(adapter, result);
                }
                catch (Exception myException)
                {
                    WriteEventLog(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(848));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Single-scalar lookup by integer id. It writes a query-log entry first, and on error it
        /// shows a message and returns an empty string.
        /// </summary>
        public string GetStringById(int id)
        {
            string strReturn = string.Empty;
            string query = ResourceStrings.Get(24042);
            if (OpenConnection())
            {
                DatabaseGateway.WriteQueryLog(connection, ResourceStrings.Get(1894));
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter parameter1 = DataUtil.CreateParameter(cmd.Parameters, ResourceStrings.Get(7472), id);
                    strReturn = DataUtil.GetSafeData(DatabaseGateway.PerformScalarCommand(cmd));
                }
                catch (Exception myException)
                {
                    MessageUtil.DisplayError(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(852));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Runs a query supplied by the caller, binding page number, page size, sort expression and
        /// search text as four named parameters. The query must declare all four, even when the
        /// defaults of zero and empty string are used. Logging to the query log happens only when
        /// writeLog is set.
        /// </summary>
        public DataTable SearchPage(string query, int pageNumber = 0, int pageSize = 0, string sortExpression = "", string searchText = "", bool writeLog = false)
        {
            DataTable result = new DataTable();
            if (OpenConnection())
            {
                if (writeLog)
                {
                    DatabaseGateway.WriteQueryLog(connection, ResourceStrings.Get(1894));
                }
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(query, connection));
                    SqlParameter parameter1 = DataUtil.CreateParameter(adapter.SelectCommand.Parameters, ResourceStrings.Get(1016), pageNumber);
                    SqlParameter parameter2 = DataUtil.CreateParameter(adapter.SelectCommand.Parameters, ResourceStrings.Get(1037), pageSize);
                    SqlParameter parameter3 = DataUtil.CreateParameter(adapter.SelectCommand.Parameters, ResourceStrings.Get(1058), sortExpression);
                    SqlParameter parameter4 = DataUtil.CreateParameter(adapter.SelectCommand.Parameters, ResourceStrings.Get(1085), searchText);
                    DatabaseGateway.FillAdapter(adapter, result);
                }
                catch (Exception myException)
                {
                    WriteEventLog(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(856));
                }
                finally
                {
                    // The cleanup runs in finally, so it also runs after a failed fill and then
                    // works on whatever rows were loaded, possibly none. Rows whose column at the
                    // configured index is null are removed. Delete on a row that is not newly
                    // added only marks it, so the indexes stay stable during the loop, and
                    // AcceptChanges then removes the marked rows. For example, with three rows
                    // where the middle one is null in that column, all three indexes are visited
                    // and one row is left out once AcceptChanges runs.
                    CloseConnection();
                    int ctr = ConfigValues.Get(860);
                    while (ctr < result.Rows.Count)
                    {
                        if (result.Rows[ctr].IsNull(ConfigValues.Get(864)))
                        {
                            result.Rows[ctr].Delete();
                        }
                        ctr += ConfigValues.Get(868);
                    }
                    result.AcceptChanges();
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the table for a caller-supplied query, then removes rows that are null in a
        /// configured column, in the same way as SearchPage. Only after that cleanup does it
        /// optionally pass the table to CreateNewRow.
        /// </summary>
        public DataTable LoadTable(bool addNewRow, string query)
        {
            DataTable newTable = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(query, connection));
                    DatabaseGateway.FillAdapter(adapter, newTable);
                }
                catch (Exception myException)
                {
                    WriteEventLog(myException.ToString(), ResourceStrings.Get(271), ConfigValues.Get(872));
                }
                finally
                {
                    CloseConnection();
                    int ctr = ConfigValues.Get(876);
                    while (ctr < newTable.Rows.Count)
                    {
                        if (newTable.Rows[ctr].IsNull(ConfigValues.Get(880)))
                        {
                            newTable.Rows[ctr].Delete();
                        }
                        ctr += ConfigValues.Get(884);
                    }
                    newTable.AcceptChanges();
                }
            }
            // This also runs when OpenConnection failed, so CreateNewRow can receive an empty
            // table with no columns.
            if (addNewRow)
            {
                return DatabaseGateway.CreateNewRow(newTable);
            }
            return newTable;
        }
        #endregion
    }
}
