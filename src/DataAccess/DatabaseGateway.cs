/*
 * Wraps a SQL Server connection behind methods that each open a fresh connection, run one command
 * and close it again. Every public method first calls OpenConnection, which rebuilds the shared
 * connection field from the ini-derived connection string and selects a database; the command then
 * runs inside try/finally so CloseConnection runs once the open has succeeded. Query text,
 * parameter names and most database names come from numbered ResourceStrings lookups. Most
 * failures are logged or shown and turn into default results (0, false or an empty string).
 * Because every open replaces the one connection field, methods that call each other save and
 * restore it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        /// <summary>
        /// Replaced on every OpenConnection call and disposed by CloseConnection, so it only refers
        /// to a live connection while a public method is running.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Set by ReleaseResources on any call, so a later call does nothing.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Only read and written through ConnectionString; OpenConnection builds its connection
        /// string from the ini file instead.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// The connection built here is not opened, and the first OpenConnection call replaces it.
        /// </summary>
        public DatabaseGateway()
        {
            InitializeConnection();
        }

        public string ConnectionString{get{return connectionString;}set{connectionString = value;}}
        
        private void InitializeConnection()
        {
            this.connection = new SqlConnection(ConnectionStringBuilder.ReadFromIni(Function.strCurDir()));
        }

        /// <summary>
        /// Returns false without throwing for any SqlException, so callers skip their work and
        /// return their default values. Only error 0 and login failure 18456 show a message box;
        /// other SQL error numbers fail silently.
        /// </summary>
        private bool OpenConnection()
        {
            // A new connection is needed each time because CloseConnection disposes the previous
            // one, and a disposed SqlConnection cannot be reopened.
            connection = new SqlConnection(ConnectionStringBuilder.ReadFromIni(Function.strCurDir()));

            try
            {
                connection.Open();
                // Selects the default database for this class; several methods below switch again
                // to a different one right after opening.
                connection.ChangeDatabase(ResourceStrings.GetString(1911));
                return true;
            }
            catch (SqlException ex)
            {
                if (ex.Number == 0)
                    MessageBox.Show("No SQL Server found.");
                else
                    if (ex.Number == 18456)
                    MessageBox.Show("Invalid Log On to SQL Server.");

                return false;
            }
        }

        /// <summary>
        /// A true argument closes the connection.
        /// </summary>
        protected void ReleaseResources(bool pType)
        {
            if (!isDisposed)
            {
                if (pType)
                {
                    connection.Close();
                }
            }

            isDisposed = true;
        }

        /// <summary>
        /// Closes and disposes the current connection; callers store or ignore the result and never
        /// act on false.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                connection.Close();
                connection.Dispose();
                return true;
            }
            catch (SqlException ex)
            {
                WriteEventLog(ex.Message, "SQL Connection", 0);
                return false;
            }
        }

        public void Dispose()
        {
            ReleaseResources(false);
            // Keeps the runtime from scheduling a finalizer for this object after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Despite the name, runs a scalar query and returns its first column as an int. For
        /// example, a result of 42 or the text "42" returns 42.
        /// </summary>
        public int ExecuteNonQuery(string sParam)
        {
            string strSQL = ResourceStrings.GetString(3477);
            int returnValue = 0;

            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(3711), sParam);
                    object result = cmdSQL.ExecuteScalar();

                    // A missing row (null) or a NULL column (DBNull, empty text) leaves 0, as the
                    // readable SqlDataAccess.ExecuteNonQuery does.
                    string value = result == null ? null : result.ToString();
                    // Only SqlException is caught below, so a non-numeric result such as "abc"
                    // makes Convert.ToInt32 throw FormatException to the caller after the finally
                    // has closed the connection.
                    if (!string.IsNullOrWhiteSpace(value))
                        returnValue = Convert.ToInt32(value);
                }
                catch (SqlException ex)
                {
                    ErrorLogger.WriteLog(ex.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Calls the system procedure sp_helptext with sParam as the object name. Any exception,
        /// including one from the cast or a missing object, is discarded and leaves the result
        /// false.
        /// </summary>
        public bool RecordExists(string sParam)
        {
            bool bResult = false;
            string sSPName = "sp_helptext";

            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(sSPName, connection);
                    cmdSQL.CommandType = CommandType.StoredProcedure;
                    cmdSQL.Parameters.AddWithValue("@objname", sParam);
                    if ((int)cmdSQL.ExecuteScalar() > 0)
                        bResult = true;
                }
                catch
                {
                }
                finally {
                    CloseConnection();
                }
            }

            return bResult;
        }

        /// <summary>
        /// True only when the query returns a non-empty value. A missing row (null) or a NULL
        /// column (DBNull) both become an empty string through Convert.ToString, and so does a
        /// logged exception.
        /// </summary>
        public bool HasValueFlag(string sParam)
        {
            string strSQL = ResourceStrings.GetString(3887);
            string returnValue = string.Empty;

            if (OpenConnection())
            {
                // Runs after the open succeeds but outside the try, so a failure here skips the
                // finally and leaves the new connection open.
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4002), sParam);

                    returnValue = Convert.ToString(cmdSQL.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteLog(ex.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return !string.IsNullOrEmpty(returnValue);
        }

        /// <summary>
        /// Runs sParam itself as the command text with no parameters. The affected-row count and
        /// any exception are discarded.
        /// </summary>
        public void ExecuteStatement(string sParam)
        {
            if (OpenConnection())
            {
                try 
                {
                    SqlCommand cmdSQL = new SqlCommand(sParam, connection);
                    int nReturnValue = cmdSQL.ExecuteNonQuery();
                }
                catch 
                { 
                } 
                finally 
                {
                    bool bStatus = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns the first column as text, or an empty string when there is no row, the value is
        /// NULL, or an exception was logged.
        /// </summary>
        public string ReadStringValue(string sParam)
        {
            string strSQL = ResourceStrings.GetString(4017);
            string returnValue = string.Empty;

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4108), sParam);

                    returnValue = Convert.ToString(cmdSQL.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteLog(ex.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Convert.ToBoolean turns a missing row (null) into false, accepts "True" or "False" text,
        /// and treats any nonzero number as true. A DBNull value throws InvalidCastException, which
        /// is caught and written through WriteEventLog.
        /// </summary>
        public bool ReadBooleanValue(string sParam)
        {
            string strSQL = ResourceStrings.GetString(4117);
            bool returnValue = false;

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4238), sParam);

                    returnValue = Convert.ToBoolean(cmdSQL.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Looks up a single value by the numeric code and text key; it returns an empty string on
        /// no row, NULL or a logged error.
        /// </summary>
        public string FetchValueById(int nCode, string sParam)
        {
            string strSQL = ResourceStrings.GetString(4253);
            string returnValue = string.Empty;

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4429), nCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4444), sParam);

                    returnValue = Convert.ToString(cmdSQL.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteLog(ex.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes one row from the three values; errors are discarded, so the caller cannot tell
        /// whether the insert happened.
        /// </summary>
        public void InsertRecord(int nCode, string sCode, string sProp)
        {
            string strSQL = ResourceStrings.GetString(4459);

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4429), nCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4444), sCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4683), sProp);

                    cmdSQL.ExecuteNonQuery();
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
        /// Runs the update first and inserts only when it changed no rows. For example, an update
        /// that affects 0 rows leads to InsertRecord with the same three values.
        /// </summary>
        public void UpsertRecord(int nCode, string sCode, string sProp)
        {
            string strSQL = ResourceStrings.GetString(4710);

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4429), nCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4444), sCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4683), sProp);

                    if (cmdSQL.ExecuteNonQuery() == 0)
                    {
                        // InsertRecord opens and disposes its own connection through the shared
                        // field; restoring the saved one lets the finally below close this
                        // method's connection rather than the already disposed inner one.
                        SqlConnection outerConnection = connection;
                        try
                        {
                            InsertRecord(nCode, sCode, sProp);
                        }
                        finally
                        {
                            connection = outerConnection;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Updates by policy number instead of the numeric code used by InsertRecord and
        /// UpsertRecord. Errors are discarded.
        /// </summary>
        public void UpdateRecord(string sPolicyNumber, string sCode, string sProp)
        {
            string strSQL = ResourceStrings.GetString(4918);

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(5160), sPolicyNumber);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4444), sCode);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4683), sProp);

                    cmdSQL.ExecuteNonQuery();
                }
                catch
                {
                }
                finally {
                    bool bStatus = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Reads the stored value for the policy and code. When nothing is found and bFour_Digit is
        /// true, it writes sParam through UpdateRecord and returns sParam.
        /// </summary>
        public string SaveAndReadValue(string sPolicyNumber, string sCode, string sParam = "", bool bFour_Digit = false)
        {
            string strSQL = ResourceStrings.GetString(5181);
            string returnValue = string.Empty;

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.GetString(1894));
                try
                {
                    SqlCommand cmdSQL = new SqlCommand(strSQL, connection);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(5160), sPolicyNumber);
                    cmdSQL.Parameters.AddWithValue(ResourceStrings.GetString(4444), sCode);

                    returnValue = Convert.ToString(cmdSQL.ExecuteScalar());

                    // The non-short-circuit & still evaluates both operands, and the result is the
                    // same as with && because both sides are plain bools.
                    if (string.IsNullOrEmpty(returnValue) & bFour_Digit)
                    {
                        SqlConnection outerConnection = connection;
                        try
                        {
                            // UpdateRecord reports neither its row count nor its errors, so sParam
                            // is returned even if no row was changed.
                            UpdateRecord(sPolicyNumber, sCode, sParam);
                            returnValue = sParam;
                        }
                        catch
                        {
                            returnValue = string.Empty;
                        }
                        finally
                        {
                            // Same save-and-restore as in UpsertRecord, because UpdateRecord
                            // replaces and disposes the shared connection field.
                            connection = outerConnection;
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorLogger.WriteLog(e.ToString(), "Policy_Logs.txt", 0);
                }
                finally
                {
                    bool bStatus = CloseConnection();
                }
            }

            return returnValue;
        }
    }
}
