/*
 * Runs four print-job database operations over the shared connection field. Each one opens the
 * connection with TryOpenConnection, runs one SqlCommand, and closes it in a finally block. Errors
 * are shown through ErrorMessageUtility.Show instead of being thrown, so callers see failure only
 * through a false or -1 return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Only the first row of dt is read. An empty table, or a PrintJobsType value that is not
        /// an integer, throws inside the try, so the method shows the error and returns false.
        /// </summary>
        public bool SaveBatch(int userID, string printJobUID, int commitStatus, DataTable dt)
        {
            bool result = false;
            string commandText = "test";
            if (TryOpenConnection())
                try
                {
                    var sqlCommand = new SqlCommand(commandText, connection);
                    sqlCommand.Parameters.AddWithValue("@commitStatus", commitStatus);
                    sqlCommand.Parameters.AddWithValue("@userID", userID);
                    sqlCommand.Parameters.AddWithValue("@printJobUID", printJobUID);
                    // The cell goes through ToString before Convert.ToInt32, so a stored "3"
                    // becomes 3, while text like "abc" raises a FormatException that the catch
                    // handles.
                    sqlCommand.Parameters.AddWithValue("@printJobs",
                        Convert.ToInt32(dt.Rows[0]["PrintJobsType"].ToString()));
                    sqlCommand.Parameters.AddWithValue("@NFAColumns", dt.Rows[0]["NFAColumnsType"].ToString());
                    sqlCommand.Parameters.AddWithValue("@printJobStatus_All", "");
                    sqlCommand.ExecuteNonQuery();
                    result = true;
                    // Returning from inside the try still runs the finally block, so the
                    // connection is closed before the caller gets true.
                    return result;
                }
                catch (Exception ex)
                {
                    ErrorMessageUtility.Show(ex.Message, "Manufacturing", ErrorFile.Line());
                }
                finally
                {
                    TryCloseConnection();
                }
            return result;
        }

        /// <summary>
        /// Returns the scalar as an integer, or -1 if the connection does not open or the
        /// conversion fails.
        /// </summary>
        public int ReadCount()
        {
            string commandText = "test";
            if (TryOpenConnection())
                try
                {
                    object value = new SqlCommand(commandText, connection).ExecuteScalar();
                    string value2;
                    if (value == null)
                        value2 = null;
                    else
                        value2 = value.ToString();
                    // Appending string.Empty turns a null into "", and Convert.ToInt32("") throws,
                    // so an empty result ends up as -1. A scalar of 42 becomes "42" and then 42.
                    return Convert.ToInt32(value2 + string.Empty);
                }
                catch (Exception ex)
                {
                    ErrorMessageUtility.Show(ex.Message, "Manufacturing", ErrorFile.Line());
                }
                finally
                {
                    TryCloseConnection();
                }
            return -1;
        }

        /// <summary>
        /// commitArray must hold at least six comma-separated fields, in the order bound below.
        /// Fewer fields throw inside the try and give false, while a null string throws at Split,
        /// outside the try.
        /// </summary>
        public bool CheckValues(string commitArray)
        {
            bool result = false;
            string commandText = "test";
            string text = commitArray;
            char[] separator = new char[1] { ',' };
            string[] array = text.Split(separator);
            DataTable value = new DataTable();
            if (TryOpenConnection())
            {
                // Switches the open connection to another database before the adapter's query
                // runs.
                connection.ChangeDatabase("test");
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(commandText, connection);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@printJobUID", array[0]);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@endLineVersion", array[1]);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@backgroundVersion", array[2]);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@commitStatus", array[3]);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@currentBlockQuantity", array[4]);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@formPositionOffset", array[5]);
                    sqlDataAdapter.Fill(value);
                }
                catch (Exception ex)
                {
                    ErrorMessageUtility.Show(ex.Message, "Manufacturing", ErrorFile.Line());
                }
                finally
                {
                    // The row check runs in finally, so true means the fill returned at least one
                    // row, even if an error came afterwards.
                    if (value.Rows.Count > 0)
                        result = true;
                    TryCloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// commandText is executed exactly as given, with no parameters. The method returns true
        /// whenever execution finishes, however many rows it affected.
        /// </summary>
        public bool RemoveByKey(string commandText)
        {
            bool result = false;
            if (TryOpenConnection())
                try
                {
                    _ = new SqlCommand(commandText, connection).ExecuteNonQuery();
                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    ErrorMessageUtility.Show(ex.Message, "Manufacturing", ErrorFile.Line());
                }
                finally
                {
                    TryCloseConnection();
                }

            return result;
        }
    }
}
