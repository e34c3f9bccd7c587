/*
 * Wraps a SQL Server connection behind a set of per-call database operations. Most public methods
 * follow one pattern. Open builds a fresh connection from the connection string in
 * StringResources, opens it and switches to DatabaseName. The method then runs a SqlCommand whose
 * text and parameter names come from StringResources, sends caught exceptions to WriteEventLog,
 * and calls Close in a finally block. The state shared between calls is the connection field and
 * the database name, which BackupDatabase overwrites before opening. BackupToDevice instead goes
 * through SMO with its own ServerConnection built from the same connection string.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;


namespace App
{
    /// <summary>
    /// The DatabaseAccess type represents a connection to a SQL Server instance
    /// of database service
    /// </summary>
    internal sealed class DatabaseAccess : IDisposable
    {
        /// <summary>
        /// Replaced by a new SqlConnection on every Open call, then closed and disposed by Close,
        /// so concurrent calls on one instance would overwrite each other's connection.
        /// </summary>
        private SqlConnection m_sqlServerConnection;

        /// <summary>
        /// Only Dispose2 reads or assigns this flag; it decides whether Dispose2 closes the
        /// connection.
        /// </summary>
        private bool m_bPassword = false;
        /// <summary>
        /// Database that Open switches to after connecting; set by the constructor and the
        /// DatabaseName property, and overwritten by every BackupDatabase call.
        /// </summary>
        private string m_szDatabase = "telvolio";

        /// <summary>
        /// The DatabaseAccess constructor is used to create an instance of the DatabaseAccess type.
        /// </summary>
        /// <param name="database">database - The database to connect (optional)
        /// </param>
        public DatabaseAccess(System.String database = "telvolio")
        {
            // Only stored here; no connection is made until a query method calls Open.
            m_szDatabase = database;
            Initialize();
        }

        /// <summary>
        /// A new value takes effect at the next Open; a connection that is already open is not
        /// switched.
        /// </summary>
        public String DatabaseName
        {
            get { return m_szDatabase; }
            set { m_szDatabase = value; }
        }

        private void Initialize()
        {

        }

        /// <summary>
        /// Returns the flag from IntegerConstants entry 0 when both opening and switching database
        /// succeed, and the flag from entry 8 on a SqlException. Every caller runs its command only
        /// when this returns true. The SqlConnectionStringBuilder constructor sits outside the try,
        /// so a malformed connection string throws to the caller instead of returning false.
        /// </summary>
        private bool Open()
        {
            // create connection
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(StringResources.GetString(1));
            m_sqlServerConnection = new SqlConnection(sqlConnectionStringBuilder.ConnectionString);
            try
            {
                m_sqlServerConnection.Open();
                // A SqlException here, for example when DatabaseName does not exist on the server,
                // is handled by the same catch as a failed Open.
                m_sqlServerConnection.ChangeDatabase(DatabaseName);
                return IntegerConstants.GetValue(0) != 0;
            }
            catch (SqlException lException)
            {
                // Only error number zero and the number held in IntegerConstants entry 4 produce a
                // message through Iris.Invoke; any other number falls through silently to the
                // failure return.
                int number = lException.Number;
                if (number == 0)
                {
                    Iris.Invoke(StringResources.GetString(179));
                }
                else if (number == IntegerConstants.GetValue(4))
                {
                    Iris.Invoke(StringResources.GetString(276));
                }
                return IntegerConstants.GetValue(8) != 0;
            }
        }

        /// <summary>
        /// Closes the connection only when both checks pass: m_bPassword, turned into 0 or 1, must
        /// equal IntegerConstants entry 12, and bWantCommit must be true. The flag is then
        /// reassigned from entry 16 whatever the outcome.
        /// </summary>
        protected void Dispose2(bool bWantCommit)
        {
            // The ternary turns the bool into 1 for true and 0 for false so it can be compared
            // with an integer constant.
            if ((m_bPassword ? 1 : 0) == IntegerConstants.GetValue(12))
            {
                if (bWantCommit)
                {
                    m_sqlServerConnection.Close();
                }
            }
            m_bPassword = IntegerConstants.GetValue(16) != 0;
        }

        /// <summary>
        /// Close may be called on a connection that is already closed without raising an error.
        /// Disposal follows so the connection object is released after every command. The returned
        /// flag (entry 20 or 24) is discarded by every caller shown.
        /// </summary>
        private bool Close()
        {
            try
            {
                m_sqlServerConnection.Close();
                m_sqlServerConnection.Dispose();
                return IntegerConstants.GetValue(20) != 0;
            }
            catch (SqlException lException)
            {
                // Only SqlException is caught; its message is passed to Iris.Invoke rather than to
                // WriteEventLog.
                Iris.Invoke(lException.Message);
                return IntegerConstants.GetValue(24) != 0;
            }
        }

        /// <summary>
        /// Dispose ensures all unmanaged resources stored by DatabaseAccess instance are freed.
        /// </summary>
        public void Dispose()
        {
            // The flag from IntegerConstants entry 28 becomes bWantCommit, which decides together
            // with m_bPassword whether Dispose2 closes the connection.
            Dispose2(IntegerConstants.GetValue(28) != 0);

            // Get rid of any unmanaged resources.
            GC.SuppressFinalize(this);
        }

        #region common database methods

        /// <summary>
        /// GetTable fills a DataTable with the rows returned by a query.
        /// </summary>
        /// <returns>DataTable containing the rows</returns>
        public DataTable GetTable()
        {
            // A fixed statement with no parameters; its text comes from StringResources entry 363.
            string sql = StringResources.GetString(363);

            DataTable lDataTable = new DataTable();

            // When Open fails, the caller receives a DataTable with no columns and no rows.
            if (Open())
            {
                try
                {
                    SqlDataAdapter lDataAdapter = new SqlDataAdapter();
                    lDataAdapter.SelectCommand = new SqlCommand(sql, m_sqlServerConnection);
                    // Fill leaves an already open connection open, so the Close in finally is what
                    // releases it. The returned row count is not used.
                    int nRow = lDataAdapter.Fill(lDataTable);
                }
                catch (SqlException lException)
                {
                    // Only SqlException is caught. Any other exception propagates after the
                    // finally block has closed the connection.
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(32));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
            return lDataTable;
        }

        /// <summary>
        /// GetSingleValue reads a value and rebuilds it from its parts.
        /// </summary>
        /// <returns>Value as String</returns>
        public String GetSingleValue()
        {
            // Uses the same statement text and parameter name as GetValue, but binds the fixed
            // value from StringResources entry 541, so it always reads that one entry.
            string sql = StringResources.GetString(437);
            string returnValue = string.Empty;

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter = myCommand.Parameters.AddWithValue(StringResources.GetString(534), StringResources.GetString(541));
                    // ExecuteScalar yields null when no row matches and DBNull for a NULL column;
                    // Convert.ToString turns both into an empty string.
                    returnValue = Convert.ToString(myCommand.ExecuteScalar());

                    // Only values longer than IntegerConstants entry 36 are rebuilt. The result is
                    // part 52 of the split, then StringResources entry 556, then part 56, then a
                    // substring of part 60 that starts at entry 64 with the length in entry 68. If
                    // the value splits into too few parts or part 60 is too short, the indexing
                    // throws. The catch logs it, and returnValue keeps the raw string already
                    // read.
                    if (returnValue.Length > IntegerConstants.GetValue(36))
                    {
                        // The array length comes from entry 40, but only the slot at entry 44 is
                        // set; any other slots stay '\0', and Split treats every character in the
                        // array as a separator.
                        Char[] separators = new Char[IntegerConstants.GetValue(40)];
                        separators[IntegerConstants.GetValue(44)] = (char)IntegerConstants.GetValue(48);
                        String[] rArray = returnValue.Split(separators);
                        returnValue = string.Concat(rArray[IntegerConstants.GetValue(52)], StringResources.GetString(556), rArray[IntegerConstants.GetValue(56)], rArray[IntegerConstants.GetValue(60)].Substring(IntegerConstants.GetValue(64), IntegerConstants.GetValue(68)));
                    }
                }
                catch (Exception lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(72));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// GetValue returns the value stored under a name.
        /// </summary>
        /// <param name="configurationName">configurationName - Configuration name.</param>
        /// <returns>Configuration value as String</returns>
        public String GetValue(string configurationName)
        {
            // Returns an empty string when no row matches, the value is NULL, Open fails or the
            // command throws. Callers cannot tell these cases apart.
            string sql = StringResources.GetString(437);
            string returnValue = string.Empty;

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter = myCommand.Parameters.AddWithValue(StringResources.GetString(534), configurationName);
                    // Every exception type is caught below, so this method does not throw on a
                    // statement failure.
                    returnValue = Convert.ToString(myCommand.ExecuteScalar());
                }
                catch (Exception lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(76));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// GetOrAddValue returns the value stored under a name and can store a default when none is found.
        /// </summary>
        /// <param name="configurationName">configurationName - Configuration name.</param>
        /// <returns>Configuration value as String</returns>
        public String GetOrAddValue(string configurationName, string defaultValue, bool bCreateBogusValue = false)
        {
            // Reads with statement 559 and the parameter name from entry 650. That is a different
            // statement from GetValue, but the same parameter name that InsertRecord and
            // UpdateRecord use for the entry name.
            string sql = StringResources.GetString(559);
            string returnValue = string.Empty;

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter = myCommand.Parameters.AddWithValue(StringResources.GetString(650), configurationName);
                    returnValue = Convert.ToString(myCommand.ExecuteScalar());
                    // The non-short-circuit & evaluates both operands, which has no side effect
                    // here. An insert happens only when the stored value is null, empty or
                    // whitespace and bCreateBogusValue is true.
                    if ((string.IsNullOrWhiteSpace(returnValue)) & bCreateBogusValue)
                    {
                        try
                        {
                            // InsertRecord opens and closes its own connection. It logs its own
                            // statement failures rather than throwing, so defaultValue is returned
                            // whenever InsertRecord returns. The empty-string fallback below
                            // applies only to exceptions that escape it, such as one from Open.
                            InsertRecord(configurationName, defaultValue);
                            returnValue = defaultValue;
                        }
                        catch
                        {
                            returnValue = string.Empty;
                        }
                    }
                }
                catch (Exception lException)
                {
                    // Logged under source 659, which WriteEventLog writes with the entry type from
                    // IntegerConstants entry 176 instead of the type used for source 426.
                    WriteEventLog(lException.Message, StringResources.GetString(659), IntegerConstants.GetValue(80));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// InsertRecord stores a value under a name.
        /// </summary>
        /// <param name="configurationName">configurationName - Configuration name.</param>
        /// <param name="targetValue">targetValue - Configuration value as String</param>
        public void InsertRecord(String configurationName, String targetValue)
        {
            // Binds the name under parameter 650 and the value under parameter 800. All exceptions
            // are caught and logged, and the method returns nothing, so callers cannot detect a
            // failed insert.
            string sql = StringResources.GetString(668);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(650), configurationName);
                    SqlParameter parameter2 = myCommand.Parameters.AddWithValue(StringResources.GetString(800), targetValue);
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(659), IntegerConstants.GetValue(84));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
        }

        /// <summary>
        /// UpdateRecord updates a value stored under a name.
        /// </summary>
        /// <param name="version">version - Name of the entry.</param>
        /// <param name="recommendedCodeVersion">recommendedCodeVersion - Value as String</param>
        public bool UpdateRecord(String version, String recommendedCodeVersion)
        {
            // Starts from the flag in IntegerConstants entry 88 and switches to entry 92 once
            // ExecuteNonQuery returns. Zero matched rows still count as success. The version
            // argument fills the name parameter 650, and recommendedCodeVersion fills parameter
            // 914.
            bool returnValue = IntegerConstants.GetValue(88) != 0; string sql = StringResources.GetString(811);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(914), recommendedCodeVersion);
                    SqlParameter parameter2 = myCommand.Parameters.AddWithValue(StringResources.GetString(650), version);
                    // The affected-row count is read but not used in the result.
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                    returnValue = IntegerConstants.GetValue(92) != 0;
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(96));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ExecuteCommand runs the given statement.
        /// </summary>
        /// <param name="sql">sql - Statement to run.</param>
        /// <returns>Outcome of the statement</returns>
        public bool ExecuteCommand(string sql)
        {
            // The caller's text runs as given, with no parameters. The result is entry 104 once
            // the statement returns (even if no rows changed), and entry 100 if Open fails or a
            // SqlException is caught.
            bool returnValue = IntegerConstants.GetValue(100) != 0;
            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                    returnValue = IntegerConstants.GetValue(104) != 0;
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(108));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// DeleteRecord deletes the value stored under a name.
        /// </summary>
        /// <param name="configurationName">configurationName - Configuration name.</param>
        public void DeleteRecord(string configurationName)
        {
            // Binds the name under parameter 1077, the same name UpdateValueById uses for its
            // value. Deleting a name that is not stored affects zero rows and raises no error.
            string sql = StringResources.GetString(921);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(1077), configurationName);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(112));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
        }

        /// <summary>
        /// InsertKeyValue stores a key together with a value.
        /// </summary>
        /// <param name="configurationName">configurationName - Configuration name.</param>
        /// <param name="targetValue">targetValue - Configuration value as String</param>
        public void InsertKeyValue(String configurationName, String targetValue)
        {
            // A separate statement (entry 1100) with its own parameter names (1244 and 1255),
            // distinct from InsertRecord's statement and names.
            string sql = StringResources.GetString(1100);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(1244), configurationName);
                    SqlParameter parameter2 = myCommand.Parameters.AddWithValue(StringResources.GetString(1255), targetValue);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(116));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
        }

        /// <summary>
        /// UpdateValueById stores a value for the given id.
        /// </summary>
        /// <param name="configurationName">configurationName - Id of the entry.</param>
        /// <param name="defaultValue">defaultValue - Value as String</param>
        public void UpdateValueById(int configurationName, string defaultValue)
        {
            // AddWithValue infers the SQL type from the .NET value, so the int id is sent as int
            // and the string as nvarchar. A null defaultValue would have no usable value to send.
            string sql = StringResources.GetString(1264);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(1394), configurationName);
                    SqlParameter parameter2 = myCommand.Parameters.AddWithValue(StringResources.GetString(1077), defaultValue);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(120));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
        }

        /// <summary>
        /// Runs one of two statements depending on the requested state
        /// </summary>
        /// <param name="bPause"></param>
        public void SetEnabledState(bool bPause)
        {
            // Selects between two fixed statements with no parameters: entry 1399 when bPause is
            // true, entry 1462 otherwise.
            string sql = string.Empty;
            if (bPause == true)
            {
                sql = StringResources.GetString(1399);
            }
            else
            {
                sql = StringResources.GetString(1462);
            }

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(124));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }

        }

        /// <summary>
        /// GetNameById returns the value stored for the given id.
        /// </summary>
        /// <param name="configurationName">configurationName - Id of the entry.</param>
        public String GetNameById(int configurationName)
        {
            // Binds the id under parameter 1394, the same name UpdateValueById uses. Like
            // GetValue, it returns an empty string for no row, NULL, a failed Open or a caught
            // exception.
            string sql = StringResources.GetString(1571);

            string returnValue = string.Empty;

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(1394), configurationName);
                    returnValue = Convert.ToString(myCommand.ExecuteScalar());
                }
                catch (Exception lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(128));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }

            return returnValue;

        }


        /// <summary>
        /// BackupDatabase runs the statement that belongs to the given database type
        /// for the named database and logs the outcome.
        /// </summary>
        /// <param name="dbName">dbName - Database name.</param>
        /// <returns>Outcome of the statement</returns>
        public bool BackupDatabase(string dbName, String dbType2Restore = "telvolio")
        {
            // Every branch sets m_szDatabase to StringResources entry 1735, so Open switches
            // there, and the instance keeps that database for later calls. dbType2Restore picks
            // one of four branches; within each, a dbName equal to entry 1748 picks an alternative
            // statement. For example, a type equal to entry 1707 with dbName equal to entry 1748
            // runs statement 2154 and logs entry 2261 + entry 2801 + dbName. Despite its name,
            // millenniumDBFileExtension holds the statement text.
            string millenniumDBFileExtension = string.Empty;
            string dbFileName = string.Empty;

            if (dbType2Restore == StringResources.GetString(1680))
            {
                m_szDatabase = StringResources.GetString(1735);
                millenniumDBFileExtension = dbName == StringResources.GetString(1748) ? StringResources.GetString(1891) : StringResources.GetString(1761);
                dbFileName = StringResources.GetString(2018);
            }
            else if (dbType2Restore == StringResources.GetString(1707))
            {
                m_szDatabase = StringResources.GetString(1735);
                millenniumDBFileExtension = dbName == StringResources.GetString(1748) ? StringResources.GetString(2154) : StringResources.GetString(2045);
                dbFileName = StringResources.GetString(2261);
            }
            else if (dbType2Restore == StringResources.GetString(1714))
            {
                m_szDatabase = StringResources.GetString(1735);
                millenniumDBFileExtension = dbName == StringResources.GetString(1748) ? StringResources.GetString(2391) : StringResources.GetString(2268);
                dbFileName = StringResources.GetString(2512);
            }
            else
            {
                m_szDatabase = StringResources.GetString(1735);
                millenniumDBFileExtension = dbName == StringResources.GetString(1748) ? StringResources.GetString(2652) : StringResources.GetString(2533);
                dbFileName = StringResources.GetString(2769);
            }

            // Holds the entry 132 flag until the statement returns, then the entry 136 flag. A
            // failed Open or a caught exception leaves the initial value.
            bool bDatabasePresent = IntegerConstants.GetValue(132) != 0;
            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(millenniumDBFileExtension, m_sqlServerConnection);
                    // The chosen statement receives dbName through parameter 2788; dbFileName only
                    // prefixes the log message.
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(2788), dbName);
                    int lRowsAffected = myCommand.ExecuteNonQuery();
                    bDatabasePresent = IntegerConstants.GetValue(136) != 0;
                    // A successful run is logged under source 2832, which WriteEventLog writes
                    // with the entry type from IntegerConstants entry 180.
                    WriteEventLog(dbFileName + StringResources.GetString(2801) + dbName, StringResources.GetString(2832), IntegerConstants.GetValue(140));
                }
                catch (Exception lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(144));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
            return bDatabasePresent;
        }

        /// <summary>
        /// ExecuteQueryResult runs a statement and reports the result.
        /// </summary>
        /// <param name="sql">Statement to run</param>
        /// <returns>Result text, or the error message if there was an exception</returns>
        public string ExecuteQueryResult(string sql)
        {
            // There are three outcomes. On success it returns StringResources entry 2841. On a
            // caught exception it returns that exception's message. If Open fails it returns an
            // empty string.
            string devicePath = string.Empty;

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    myCommand.ExecuteNonQuery();
                    devicePath = StringResources.GetString(2841);
                }
                catch (Exception lException)
                {
                    devicePath = lException.Message;
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(148));
                }
                finally
                {
                    // Close's return value is ignored here as in the other methods.
                    Close();
                }
            }
            return devicePath;
        }

        /// <summary>
        /// BackupToDevice backs up to a backup device
        /// </summary>
        /// <param name="backupDeviceName">Device Name</param>
        /// <returns>True if the backup completed</returns>
        public bool BackupToDevice(string backupDeviceName, string logicalAndPhysicalFileName = "telvolio")
        {
            // Open, Close and DatabaseName are not used here. The DataSource, UserID and Password
            // parsed from the shared connection string build a separate SMO ServerConnection. The
            // action, device type and log truncation are IntegerConstants values cast to SMO
            // enums, so their meaning depends on those entries. The media name is set from
            // logicalAndPhysicalFileName.
            bool bRetval = IntegerConstants.GetValue(152) != 0;

            SqlConnectionStringBuilder lbuilder = new SqlConnectionStringBuilder(StringResources.GetString(1));
            ServerConnection lconnection = new ServerConnection(lbuilder.DataSource, lbuilder.UserID, lbuilder.Password);
            Server smo = new Server(lconnection);
            Backup lbackup = new Backup();

            lbackup.Action = (BackupActionType)IntegerConstants.GetValue(156);
            lbackup.MediaName = logicalAndPhysicalFileName;

            BackupDeviceItem lBackupDevice = new BackupDeviceItem(backupDeviceName, (DeviceType)IntegerConstants.GetValue(160));
            lbackup.Devices.Add(lBackupDevice);
            lbackup.LogTruncation = (BackupTruncateLogType)IntegerConstants.GetValue(164);

            try
            {
                // SqlBackup runs synchronously against the server. Only ServiceRequestException is
                // caught; other exception types propagate after the finally block disconnects.
                lbackup.SqlBackup(smo);
                bRetval = IntegerConstants.GetValue(168) != 0;
            }
            catch (Microsoft.SqlServer.Management.Smo.ServiceRequestException ex)
            {
                WriteEventLog(ex.Message, StringResources.GetString(426), IntegerConstants.GetValue(172));
            }
            finally
            {
                // Runs on success and failure alike, so the SMO connection is released either way.
                lconnection.Disconnect();
            }

            return bRetval;

        }

        /// <summary>
        /// Every other method reports through this one. The entry always goes to the log in
        /// StringResources entry 2920 under the source in entry 2987. The source argument only
        /// selects the entry type: source 659 maps to IntegerConstants entry 176, 2832 to entry
        /// 180, 426 to entry 184, and any other text to entry 188.
        /// </summary>
        public static void WriteEventLog(string message, string source, int eventID)
        {
            EventLog m_eventLog = new EventLog();
            m_eventLog.Log = StringResources.GetString(2920);
            m_eventLog.Source = StringResources.GetString(2987);
            try 
            {
                if (source != StringResources.GetString(659))
                {
                    if (source == StringResources.GetString(2832))
                    {
                        m_eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetValue(180), eventID); 
                    }
                    else if (source == StringResources.GetString(426))
                    {
                        m_eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetValue(184), eventID);
                    }
                    else
                    {
                        m_eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetValue(188), eventID);
                    }
                }
                else
                {
                    m_eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetValue(176), eventID);
                }
            }
            catch (Exception lException)
            {
                // A failed write, for example when the event source is not registered, goes only
                // to debug output, so callers never see logging failures.
                Debug.WriteLine(lException.Message);
            }
            finally
            {
                // Dispose releases the log handle after every call. Setting the local to null has
                // no further effect.
                m_eventLog.Dispose();
                m_eventLog = null;
            }
        }

        /// <summary>
        /// CheckRowCount returns True if the count returned for the given state is above the threshold
        /// </summary>
        /// <param name="targetDBStateValue">State value</param>
        /// <returns>True if the count is above the threshold</returns>
        public bool CheckRowCount(string targetDBStateValue)
        {
            // Starts from the entry 196 flag. The statement is built by placing targetDBStateValue
            // between the fixed texts in StringResources entries 3010 and 3166.
            bool bRetval = IntegerConstants.GetValue(196) != 0;

            string sql = StringResources.GetString(3010) + targetDBStateValue + StringResources.GetString(3166);

            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    // The cast needs ExecuteScalar to return a boxed Int32. No row (null) or
                    // another numeric type throws a NullReferenceException or
                    // InvalidCastException. The SqlException catch does not handle these, so they
                    // propagate after Close.
                    int lRetval = (int)myCommand.ExecuteScalar();
                    // Switches to the entry 204 flag only when the count is strictly greater than
                    // IntegerConstants entry 200; an equal count keeps the initial flag.
                    if (lRetval > IntegerConstants.GetValue(200)) bRetval = IntegerConstants.GetValue(204) != 0;
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(208));
                }
                finally
                {
                    bool lbThrowAway = Close();
                }
            }
            return bRetval;
        }

        /// <summary>
        /// ExecuteStoredProcedure runs the given statement with the supplied parameters
        /// </summary>
        /// <param name="sql">sql - Statement to run.</param>
        public void ExecuteStoredProcedure(string sql, int fontScale = 0, int videoSetting = 0, int resolution = 0, string videoTourHTMLPath = "", string oldParentDirectory = "", string newParentDirectory = "")
        {
            // CommandType stays at its default of Text, so sql runs as statement text. All six
            // parameters are bound every time, whether or not the statement refers to them. The
            // defaults send 0 and empty strings, not NULL.
            if (Open())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(sql, m_sqlServerConnection);
                    SqlParameter parameter1 = myCommand.Parameters.AddWithValue(StringResources.GetString(3173), fontScale);
                    SqlParameter parameter2 = myCommand.Parameters.AddWithValue(StringResources.GetString(3194), videoSetting);
                    SqlParameter parameter3 = myCommand.Parameters.AddWithValue(StringResources.GetString(3215), resolution);
                    SqlParameter parameter4 = myCommand.Parameters.AddWithValue(StringResources.GetString(3236), videoTourHTMLPath);
                    SqlParameter parameter5 = myCommand.Parameters.AddWithValue(StringResources.GetString(3263), oldParentDirectory);
                    SqlParameter parameter6 = myCommand.Parameters.AddWithValue(StringResources.GetString(3290), newParentDirectory);
                    // The affected-row count is not used, and a failure is only logged, so callers
                    // cannot tell whether the statement ran.
                    int ResultsRowCount = myCommand.ExecuteNonQuery();
                }
                catch (SqlException lException)
                {
                    WriteEventLog(lException.Message, StringResources.GetString(426), IntegerConstants.GetValue(212));
                }
                finally
                {
                    Close();
                }
            }
        }


        #endregion
    }
}
