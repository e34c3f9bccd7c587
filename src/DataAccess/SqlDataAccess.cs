/*
 * Wraps SQL Server access for a Windows Forms client. Each public method opens a fresh connection
 * through TryOpenConnection, switches to the database it needs, runs one parameterized command,
 * and closes the connection in a finally block through TryCloseConnection. The connection field is
 * shared state that every open replaces, so calls on one instance must not overlap. Failures are
 * reported in message boxes or event log entries, or silently swallowed, and methods return a
 * default such as 0, false or an empty string. The upsert and get-or-create paths close their own
 * connection before calling another public method, which then opens its own.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Replaced on every TryOpenConnection call, and read by each public method between its
        /// open and its close, so concurrent calls on one instance would overwrite each other's
        /// connection.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Set by Dispose2 so that a second Dispose call skips closing the connection.
        /// </summary>
        private bool disposed = false;
        private string connectionString;

        public SqlDataAccess()
        {
            // Builds an unopened connection from settings so the field is non-null even if Dispose
            // runs before any query.
            InitializeConnection();
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>
        /// Initialize values
        /// </summary>
        private void InitializeConnection()
        {
            connection = new SqlConnection(Properties.Settings.Default.ConnectionString);
        }

        /// <summary>
        /// Close connection to database
        /// </summary>
        /// <returns>true if the connection was closed, false if it was not</returns>
        private bool TryCloseConnection()
        {
            // True here means Close and Dispose both completed without a SqlException.
            bool connected = false;

            try
            {
                // Close connection
                connection.Close();
                // A disposed SqlConnection cannot be reopened, which is why TryOpenConnection
                // creates a new one on every call.
                connection.Dispose();
                connected = true;
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught; any other exception from Close or Dispose
                // propagates out of the caller's finally block.
                WriteEventLog(ex.Message, "Database Connectivity Error", 1);
            }
            return connected;
        }

        /// <summary>
        /// Open connection to database
        /// </summary>
        /// <returns>true if connection is successful, false if it is not</returns>
        private bool TryOpenConnection()
        {
            bool connected;

            try
            {
                // A new object is needed because the previous connection was disposed by
                // TryCloseConnection.
                connection = new SqlConnection(Properties.Settings.Default.ConnectionString);
                // Attempt to open connection
                connection.Open();
                // Every open starts in ManufacturingDb. Settings methods switch to SettingsDb
                // afterwards, and the user queries name QualityReporting with USE in their SQL
                // text.
                connection.ChangeDatabase("ManufacturingDb");
                connected = true;
            }
            catch (SqlException ex)
            {
                // Number 0 shows a server-unreachable message and 18456 an invalid user name or
                // password message. Any other number returns false with no message, and non-SQL
                // exceptions are not caught here.
                switch (ex.Number)
                {
                    case 0:
                        MessageBox.Show("Unable to connect to the database server. Please contact the Help Desk.");
                        break;
                    case 18456:
                        MessageBox.Show("Invalid database user name or password. Please contact the Help Desk.");
                        break;
                }
                connected = false;
            }
            return connected;
        }

        // Disposable pattern
        // When handling System resources, such as opening a connection to a database,
        // you will need to disconnect from it once it is no longer needed. Disposable
        // pattern provides mechanism to release System resources on this class.
        // This prevents database connection leak when you forget to disconnect from
        // database. For more information about Disposable pattern, see
        // http://msdn.microsoft.com/en-us/library/ms244737(VS.80).aspx

        protected void Dispose2(bool disposing)
        {
            if (!disposed)
            {
                // The connection is closed only on the explicit Dispose path.
                if (disposing)
                {
                    // Disconnect from database
                    connection.Close();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose2(true);
            // Tells the garbage collector that cleanup has already run for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Despite its name, this runs a scalar SELECT of FFLNAS_UserName for the given USER_NAME
        /// and converts it to int. It returns 0 on connection failure, no row, NULL or whitespace.
        /// Example: a stored "42" returns 42. A non-numeric value makes Convert.ToInt32 throw
        /// FormatException, which the SqlException handler does not catch, so it propagates after
        /// the finally closes the connection.
        /// </summary>
        public int ExecuteNonQuery(string supervisor)
        {
            string query = "USE QualityReporting SELECT FFLNAS_UserName FROM USERS WHERE USER_NAME = @user_name;";
            int returnValue = 0;

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter pr = cmd.Parameters.AddWithValue("@user_name", supervisor);
                    object result = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches, and DBNull.ToString() gives an
                    // empty string, so both cases land in the IsNullOrWhiteSpace check.
                    string value = result == null ? null : result.ToString();
                    if (!string.IsNullOrWhiteSpace(value))
                        returnValue = Convert.ToInt32(value);
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.ToString(), "Database Query Error", MessageBoxButtons.OK);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true only when the first row's SUPERVISOR_Access_Level unboxes as an int greater
        /// than 0. Example: level 2 gives true, and 0 gives false. The bare catch turns a missing
        /// row (null unbox), a NULL column (DBNull cast) or a non-int column type into false.
        /// </summary>
        public bool IsPresent(string user)
        {
            bool returnValue = false;
            string query = "USE QualityReporting SELECT SUPERVISOR_Access_Level FROM USERS WHERE USER_NAME = @user_name";

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    // Substitutes an empty string for null so the parameter always carries a
                    // value.
                    cmd.Parameters.AddWithValue("@user_name", user ?? string.Empty);
                    if ((int)cmd.ExecuteScalar() > 0)
                        returnValue = true;
                }
                catch
                { }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true whenever the query yields any non-empty text for the key. Only emptiness is
        /// tested, so a stored "0" or "false" still returns true. A missing row, a NULL column, a
        /// query error or a failed connection all return false.
        /// </summary>
        public bool ExecuteFlagQuery(string key)
        {
            string query = "<flag query>";
            string value = string.Empty;

            if (TryOpenConnection())
            {
                // Moves from ManufacturingDb, which TryOpenConnection selected, to SettingsDb.
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter pr = cmd.Parameters.AddWithValue("@flag", key);
                    // Convert.ToString maps both null and DBNull.Value to an empty string.
                    value = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Database Query Error", MessageBoxButtons.OK);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Executes the given text as-is with no parameters, against ManufacturingDb unless the
        /// text switches database. Every error, and the affected row count, is discarded.
        /// </summary>
        public void ExecuteCommand(string query)
        {
            if (this.TryOpenConnection())
            {
                try
                {
                    // Setup SQL Command
                    SqlCommand cmd = new SqlCommand(query, connection);

                    // Execute Command
                    cmd.ExecuteNonQuery();
                }
                catch
                { }
                finally
                {
                    // Close connection
                    this.TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns the scalar as text. The result is empty for a missing row, for NULL, after an
        /// error message box, or when the connection fails.
        /// </summary>
        public string ExecuteStringQuery(string key)
        {
            string query = "<string query>";
            string value = string.Empty;

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter pr = cmd.Parameters.AddWithValue("@key", key);
                    value = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Database Query Error", MessageBoxButtons.OK);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return value;
        }

        /// <summary>
        /// A bit column converts directly, and a missing row (null) gives false. DBNull or
        /// unconvertible text such as "1" throws, and that exception is written to the event log
        /// rather than shown, leaving false.
        /// </summary>
        public bool ExecuteBoolQuery(string key)
        {
            string query = "<bool query>";
            bool value = false;

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter pr = cmd.Parameters.AddWithValue("@setting", key);
                    value = Convert.ToBoolean(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.ToString(), "Database Query Error", 1);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return value;
        }

        /// <summary>
        /// Both id and name are bound as parameters. The return follows the same empty-string
        /// defaults as ExecuteStringQuery.
        /// </summary>
        public string ExecuteParameterizedQuery(int id, string name)
        {
            string query = "<select record query>";
            string value = string.Empty;

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter idParameter = cmd.Parameters.AddWithValue("@id", id);
                    SqlParameter nameParameter = cmd.Parameters.AddWithValue("@name", name);
                    value = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Database Query Error", MessageBoxButtons.OK);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return value;
        }

        /// <summary>
        /// Runs the update without a return value, so neither errors nor a zero affected-row count
        /// reach the caller.
        /// </summary>
        public void UpdateRecord(int id, string name, string value)
        {
            string query = "<update record query>";

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@id", id);
                    SqlParameter nameParameter = cmd.Parameters.AddWithValue("@name", name);
                    SqlParameter valueParameter = cmd.Parameters.AddWithValue("@value", value);
                    cmd.ExecuteNonQuery();
                }
                catch
                { }
                finally
                {
                    this.TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs the first statement. If it affects no rows, falls back to UpdateRecord on a
        /// separate connection. Errors in either step are swallowed.
        /// </summary>
        public void UpsertRecord(int id, string name, string value)
        {
            string query = "<upsert record query>";

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter idParameter = cmd.Parameters.AddWithValue("@id", id);
                    SqlParameter nameParameter = cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@value", value);

                    // Nothing affected, fall back to the second statement
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        // Closes this connection before UpdateRecord replaces the field with its
                        // own. The finally below then closes that already-closed replacement
                        // again, which SqlConnection permits.
                        this.TryCloseConnection();
                        UpdateRecord(id, name, value);
                    }
                }
                catch
                { }
                finally
                {
                    this.TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Inserts one section/name/value row into SettingsDb, discarding errors.
        /// </summary>
        public void InsertEntry(string section, string name, string value)
        {
            string query = "<insert entry query>";

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter sectionParameter = cmd.Parameters.AddWithValue("@section", section);
                    SqlParameter nameParameter = cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@value", value);
                    cmd.ExecuteNonQuery();
                }
                catch
                { }
                finally
                {
                    this.TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Reads the value for section and name. When the result is empty and createIfMissing is
        /// set, inserts defaultValue and returns it. Example: a missing entry with createIfMissing
        /// true and default "5" inserts "5" and returns "5", while createIfMissing false returns
        /// "". A stored empty or NULL value counts as missing.
        /// </summary>
        public string GetOrCreateValue(string section, string name, string defaultValue = "", bool createIfMissing = false)
        {
            string query = "<select entry query>";
            string value = string.Empty;

            if (TryOpenConnection())
            {
                connection.ChangeDatabase("SettingsDb");
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter sectionParameter = cmd.Parameters.AddWithValue("@section", section);
                    SqlParameter nameParameter = cmd.Parameters.AddWithValue("@name", name);
                    value = Convert.ToString(cmd.ExecuteScalar());

                    // Entry not found, create it with the default value
                    if (string.IsNullOrEmpty(value) && createIfMissing)
                    {
                        try
                        {
                            // Closes the read connection first, because InsertEntry opens and
                            // closes its own connection through the shared field.
                            this.TryCloseConnection();
                            InsertEntry(section, name, defaultValue);
                            value = defaultValue;
                        }
                        catch
                        {
                            // Reached only if closing or InsertEntry throws, which leaves the
                            // result empty.
                            value = string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Read errors are shown to the user, and the method then returns whatever
                    // value held before the failure.
                    MessageBox.Show(ex.ToString(), "Database Query Error", MessageBoxButtons.OK);
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return value;
        }
    }
}
