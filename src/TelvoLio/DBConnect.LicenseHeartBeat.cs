/*
 * Reads single values and binary blobs from the database and manages this machine's row in
 * ONLINE_USERS. Each method opens the shared connection with TryOpen, runs one parameterised
 * command and closes the connection in a finally block, even when it returns from inside the try.
 * Failures are swallowed and reported as a default: 0, an empty array or false. A machine's row is
 * added by InsertHeartBeat, refreshed by UpdateHeartBeat and removed by DeleteHeartBeat, so an
 * update has no row to change until an insert has run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Generic query string that returns single value from database.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="para_string_1"></param>
        /// <param name="para_string_2"></param>
        /// <returns></returns>
        public int SelectCount(string query, string para_string_1 = "", string para_string_2 = "")
        {
            int count = 0;
            if (TryOpen())
            {
                try
                {
                    // Both @SEARCH_1 and @SEARCH_2 are always added, so the query may use either,
                    // both or neither.
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.AddWithValue("@SEARCH_1", para_string_1);
                    comm.Parameters.AddWithValue("@SEARCH_2", para_string_2);
                    // A result of 7 becomes "7" and then 7. A null or DBNull result becomes an
                    // empty string, which Convert.ToInt32 rejects; the catch then leaves count at
                    // 0.
                    count = Convert.ToInt32(Convert.ToString(comm.ExecuteScalar() ?? string.Empty));
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return count;
        }

        /// <summary>
        /// Get template from database.
        /// </summary>
        /// <param name="formname"></param>
        /// <returns></returns>
        public byte[] GetTemplate(string formname)
        {
            // Returned only when the connection does not open or the query throws.
            byte[] TEMPLATE = new byte[] { };
            string query = "SELECT TEMPLATE FROM TEMPLATES WHERE FORM = @FORM";
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.AddWithValue("@FORM", formname);
                    // When no row matches, ExecuteScalar gives null and the cast passes null back
                    // to the caller rather than the empty array. A DBNull column makes the cast
                    // throw, so the empty array is returned instead.
                    return (byte[])comm.ExecuteScalar();
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return TEMPLATE;
        }

        /// <summary>
        /// Get attachment from database.
        /// </summary>
        /// <param name="docname"></param>
        /// <returns></returns>
        public byte[] GetDocument(string docname)
        {
            Dispose();
            byte[] doc = new byte[] { }; ;
            string query = "SELECT DOCUMENT FROM DOCUMENTS WHERE PATH = @DOCNAME";
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    // Typed as VarChar, unlike GetTemplate, which lets AddWithValue infer the type
                    // from the string.
                    comm.Parameters.Add("@DOCNAME", SqlDbType.VarChar).Value = docname;
                    // As in GetTemplate, a missing row yields null, while a DBNull value falls
                    // through to the empty array.
                    return (byte[])comm.ExecuteScalar();
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return doc;
        }

        #region License Helper Functions

        /// <summary>
        /// Get user license count.
        /// </summary>
        /// <returns></returns>
        public int GetLicenseCount()
        {
            // GETDATE() is evaluated on the database server, so the comparison uses the server's
            // clock, not the local one.
            string query = "SELECT COUNT(MachineID) FROM ONLINE_USERS WHERE GETDATE() > DATEADD(SECOND, -5, TIMESTAMP)";
            int count = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.Add("@TIME", SqlDbType.DateTime).Value = DateTime.Now.AddSeconds(-5);
                    // Same conversion as SelectCount: a null result, or any exception, leaves the
                    // count at 0.
                    count = Convert.ToInt32(Convert.ToString(comm.ExecuteScalar() ?? string.Empty));
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return count;
        }
        /// <summary>
        /// Check number of licenses of the machine with accessing .FFL.
        /// </summary>
        /// <returns></returns>
        public int GetLicenseCountForMachine()
        {
            // Counts every row stored under this machine's ID, with no time filter.
            string query = "SELECT COUNT(MachineID) FROM ONLINE_USERS WHERE MachineID = @ID";
            int count = 0;
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.Add("@ID", SqlDbType.VarChar).Value = Helper.Security.GetMachineID();
                    count = Convert.ToInt32(Convert.ToString(comm.ExecuteScalar() ?? string.Empty));
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return count;
        }
        /// <summary>
        /// Insert a new license into the ONLINE_USERS database for the machine.
        /// </summary>
        /// <returns></returns>
        public bool InsertHeartBeat()
        {
            bool res = false;

            // The VALUES list has no column names, so it relies on ONLINE_USERS having exactly
            // these two columns in this order.
            string query = "INSERT INTO ONLINE_USERS VALUES(@ID, @TIME)";
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.Add("@ID", SqlDbType.VarChar).Value = Helper.Security.GetMachineID();
                    // The timestamp comes from the local clock. GetLicenseCount compares against
                    // the server clock.
                    comm.Parameters.Add("@TIME", SqlDbType.DateTime).Value = DateTime.Now;
                    comm.ExecuteNonQuery();
                    res = true;
                }
                catch
                {
                    // This runs before the finally block, so the insert's connection is still open
                    // when the delete calls TryOpen. The method still returns false.
                    DeleteHeartBeat();
                }
                finally
                {
                    CloseConnection();
                }
            }
            return res;
        }
        /// <summary>
        /// Update the heartbeat timestamp of the machine in the database.
        /// </summary>
        /// <returns></returns>
        public bool UpdateHeartBeat()
        {
            bool res = false;

            string query = "UPDATE ONLINE_USERS SET TIMESTAMP = @TIME WHERE MachineID = @ID";
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.Add("@ID", SqlDbType.VarChar).Value = Helper.Security.GetMachineID();
                    comm.Parameters.Add("@TIME", SqlDbType.DateTime).Value = DateTime.Now;
                    // The affected-row count is not checked, so true means the statement ran, not
                    // that a row for this machine existed.
                    comm.ExecuteNonQuery();
                    res = true;
                }
                catch { }
                finally
                {
                    CloseConnection();
                }
            }
            return res;
        }
        /// <summary>
        /// Delete the heartbeat for the login of FFL for machine.
        /// </summary>
        public void DeleteHeartBeat()
        {
            string query = "DELETE FROM ONLINE_USERS WHERE MachineID = @ID";
            if (TryOpen())
            {
                try
                {
                    SqlCommand comm = new SqlCommand(query, connection);
                    comm.Parameters.Add("@ID", SqlDbType.VarChar).Value = Helper.Security.GetMachineID();
                    // The number of deleted rows is not used; zero matching rows still counts as
                    // success.
                    int res = comm.ExecuteNonQuery();
                    return;
                }
                catch
                {
                    // On failure the method calls itself again, and each call runs its own TryOpen
                    // and finally close.
                    DeleteHeartBeat();
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        #endregion
    }
}
