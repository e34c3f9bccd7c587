/*
 * Runs read-only SQL queries for the partial DBConnect class and returns their results as
 * DataTables or a single integer. Each method opens the class's shared connection with TryOpen,
 * builds a command on it with named parameters, fills a table or reads a scalar, and closes the
 * connection in a finally block, so callers need not open it first. Failures are shown in a
 * message box and swallowed, so callers get back an empty or partly filled table, or a default id,
 * rather than an exception. Several methods then drop the rows whose key column is DBNull before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Singletons;


namespace TelvoLio
{
    /// <summary>
    /// Provides methods for database connections and SQL execution
    /// </summary>
    public partial class DBConnect : IDisposable
    {
        #region Select DataTable Methods

        //Generic Select Method
        /// <summary>
        /// Contruct and populate a data table from a firearm table query
        /// </summary>
        /// <param name="query">SQL to execute</param>
        /// <param name="para_int_1">Optional parameter</param>
        /// <param name="para_int_2">Optional parameter</param>
        /// <param name="para_string_1">Optional parameter</param>
        /// <param name="para_string_2">Optional parameter</param>
        /// <param name="para_string_3">Optional parameter</param>
        /// <param name="purgeEmpty">Set to false to maintain empty or null fields</param>
        /// <returns>Returns a populate DataTable</returns>
        public DataTable Select(string query, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "",
            string para_string_2 = "", string para_string_3 = "", bool purgeEmpty = true)
        {
            // dt is created before TryOpen, so a failed open still returns an empty table with no
            // columns rather than null.
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    // The command uses the class's shared connection, which TryOpen has just
                    // opened; Fill finds it already open and leaves it open, so the finally block
                    // must close it.
                    sda.SelectCommand = new SqlCommand(query, connection);
                    // All five parameters are always sent, whether or not the query uses them.
                    // AddWithValue takes the SQL type from the C# type, so the defaults of 0 and
                    // "" go to the server as real values, not as NULL.
                    SqlParameter para1 = sda.SelectCommand.Parameters.AddWithValue("@para_int_1", para_int_1);
                    SqlParameter para2 = sda.SelectCommand.Parameters.AddWithValue("@para_int_2", para_int_2);
                    SqlParameter para3 = sda.SelectCommand.Parameters.AddWithValue("@para_string_1", para_string_1);
                    SqlParameter para4 = sda.SelectCommand.Parameters.AddWithValue("@para_string_2", para_string_2);
                    SqlParameter para5 = sda.SelectCommand.Parameters.AddWithValue("@para_string_3", para_string_3);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    // Any failure while building or filling is reported here and swallowed, so the
                    // caller sees no exception, only the rows loaded before the failure.
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3652));
                }
                finally
                {
                    // The connection is closed before pruning because pruning works only on the
                    // in-memory table.
                    CloseConnection();
                    if (purgeEmpty == true)
                    {
                        // Remove rows with an empty or null field
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Only one column, chosen by IntConstants.GetFlag, is tested, and only
                            // for DBNull. An empty string in that column, or nulls in other
                            // columns, keep the row.
                            if (dt.Rows[i].IsNull(IntConstants.GetFlag(3660)))
                            {
                                // Rows loaded by Fill are Unchanged, so Delete only marks them
                                // Deleted and leaves them in Rows. Because of that, stepping i
                                // forward does not skip the next row.
                                dt.Rows[i].Delete();
                            }
                        }
                        // AcceptChanges is what actually removes the marked rows. Without it they
                        // would stay in Rows in the Deleted state, and reading their fields would
                        // throw.
                        dt.AcceptChanges();
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Creates a DataTable from a firearm table query using a list of parameters
        /// </summary>
        /// <param name="query">SQL to excute</param>
        /// <param name="para_list_1">List of optional integers</param>
        /// <param name="purgeEmpty">Set to false to maintain empty or null fields</param>
        /// <returns></returns>
        public DataTable Select(string query, List<int> para_list_1, bool purgeEmpty)
        {
            // Uses the same open, fill, close and prune sequence as the overload above, but binds
            // one list parameter instead of five scalars.
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    // The whole list is passed as one comma-separated string value; the query must
                    // be written to accept it in that form.
                    SqlParameter para1 = sda.SelectCommand.Parameters.AddWithValue("@para_list_1", string.Join(",", para_list_1));
                    // For the list 3, 7, 12 the single parameter value is the string "3,7,12", and
                    // an empty list gives an empty string.
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    // A null para_list_1 also lands here, because string.Join throws inside the
                    // try.
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3668));
                }
                finally
                {
                    CloseConnection();
                    if (purgeEmpty == true)
                    {
                        // Remove rows with an empty or null field
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The same single-column DBNull test as the first overload, with its
                            // column taken from a different IntConstants key.
                            if (dt.Rows[i].IsNull(IntConstants.GetFlag(3676)))
                            {
                                dt.Rows[i].Delete();
                            }
                        }
                        dt.AcceptChanges();
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Creates a DataTable from an SKU query
        /// </summary>
        /// <param name="query">SQL to execute</param>
        /// <returns>Populated data table</returns>
        public DataTable SKUSelect(string query)
        {
            // SKUSelect binds no parameters and does no pruning, so the query text must be
            // complete and every filled row is returned, nulls included.
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3684));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return dt;
        }

        /// <summary>
        /// Creates a DataTable from a query using no parameters
        /// </summary>
        /// <param name="query">SQL to execute</param>
        /// <param name="para_bool">Set to true to switch the connection's database first</param>
        /// <returns>Populated DataTable</returns>
        public DataTable Select(string query, bool para_bool)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    if (para_bool == true)
                    {
                        // The switch happens on the open connection before the command is built,
                        // so the query runs against the database named by this string resource.
                        // When para_bool is false, the query runs against whatever database the
                        // connection opened on.
                        connection.ChangeDatabase(StringResources.GetString(12490));
                    }
                    sda.SelectCommand = new SqlCommand(query, connection);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3688));
                }
                finally
                {
                    // This overload has no purgeEmpty flag, so pruning of rows whose key column is
                    // DBNull always runs.
                    CloseConnection();
                    // Remove rows with an empty or null field
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].IsNull(IntConstants.GetFlag(3696)))
                        {
                            dt.Rows[i].Delete();
                        }
                    }
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        #endregion

        #region Select Single Integer Methods

        public int Get4473id(int firearmid)
        {
            string query = StringResources.GetString(44316);
            // u4473id starts at the value from IntConstants.GetFlag and keeps it if the connection
            // cannot be opened or the read fails.
            int u4473id = IntConstants.GetFlag(3704);
            if (TryOpen())
            {
                try
                {
                    SqlCommand sqlcmd = new SqlCommand(query, connection);
                    SqlParameter para = sqlcmd.Parameters.AddWithValue("@firearmid", firearmid);
                    // ExecuteScalar returns the first column of the first row. When there is no
                    // row, the ?. yields null, appending String.Empty turns that into "", and
                    // Convert.ToInt32 throws a FormatException; the catch then leaves u4473id at
                    // its starting value. A result of 42 becomes "42" and then 42.
                    u4473id = Convert.ToInt32(sqlcmd.ExecuteScalar()?.ToString() + String.Empty);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3708));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return u4473id;
        }

        # endregion

        #region Select FFL and ZIP Code Methods

        /// <summary>
        /// Runs a caller-supplied query with two doubles and one int, which AddWithValue sends as
        /// float and int, all three even at their defaults of 0. It then drops the rows whose
        /// chosen column is DBNull.
        /// </summary>
        public DataTable SelectFFLs(string query, double para_double_1 = 0, double para_double_2 = 0, int para_int_1 = 0)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    SqlParameter para1 = sda.SelectCommand.Parameters.AddWithValue("@para_int_1", para_int_1);
                    SqlParameter para2 = sda.SelectCommand.Parameters.AddWithValue("@para_double_1", para_double_1);
                    SqlParameter para3 = sda.SelectCommand.Parameters.AddWithValue("@para_double_2", para_double_2);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3712));
                }
                finally
                {
                    CloseConnection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].IsNull(IntConstants.GetFlag(3720)))
                        {
                            dt.Rows[i].Delete();
                        }
                    }
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        /// <summary>
        /// SelectZips has the same body as SelectFFLs, binding the same three parameters and
        /// pruning the same way; only the IntConstants keys for the buttons and the tested column
        /// differ.
        /// </summary>
        public DataTable SelectZips(string query, double para_double_1 = 0, double para_double_2 = 0, int para_int_1 = 0)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    SqlParameter para1 = sda.SelectCommand.Parameters.AddWithValue("@para_int_1", para_int_1);
                    SqlParameter para2 = sda.SelectCommand.Parameters.AddWithValue("@para_double_1", para_double_1);
                    SqlParameter para3 = sda.SelectCommand.Parameters.AddWithValue("@para_double_2", para_double_2);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3728));
                }
                finally
                {
                    CloseConnection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].IsNull(IntConstants.GetFlag(3736)))
                        {
                            dt.Rows[i].Delete();
                        }
                    }
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        # endregion

        #region Select Miscellaneous Methods

        /// <summary>
        /// GetStoreInfo takes its query text from StringResources instead of the caller, binds no
        /// parameters and does no pruning, so every row the query returns comes back.
        /// </summary>
        public DataTable GetStoreInfo()
        {
            string query = StringResources.GetString(44495);
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3744));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return dt;
        }
        #endregion
    }
}
