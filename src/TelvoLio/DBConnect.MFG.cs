/*
 * Manufacturing-side database calls on the shared DBConnect connection. Each method opens the
 * connection with TryOpen, runs one stored procedure and closes it with CloseConnection in a
 * finally block. Exceptions are caught and logged through Global.LogError with a numeric code, so
 * callers only ever see a default or false result. One method pushes a DataTable as a table-valued
 * parameter inside a transaction. The rest insert, update or delete multiple-rifle and NFA rows,
 * or read one scalar to decide a flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TelvoLio.Utility;


namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Returns true only when the procedure runs and the transaction commits; it returns false
        /// when TryOpen fails or any step throws.
        /// </summary>
        public bool UpdateFirearms_NFA(System.Data.DataTable dt)
        {
            bool result = false;
            string sql = "MFGupdateFirearms_NFA";

            if (TryOpen())
            {
                SqlTransaction trans = null; try
                {
                                        trans = connection.BeginTransaction();
                    SqlCommand command = new SqlCommand(sql, connection, trans);
                    command.CommandType = CommandType.StoredProcedure;
                    // The editor and dealer IDs are sent as strings through ToString, not as typed
                    // values.
                    command.Parameters.AddWithValue("@EditorID", Global.IncomingEditorID.ToString());
                    command.Parameters.AddWithValue("@DealerID", Global.DealerID.ToString());
                    // The DataTable is sent as a structured parameter, so its columns must match
                    // the SQL table type named in TypeName. A mismatch fails at execution and is
                    // logged under code 1022.
                    SqlParameter parameter = command.Parameters.AddWithValue("@tblFFLoutputMFGMakeModels", dt);
                    parameter.SqlDbType = SqlDbType.Structured;
                    parameter.TypeName = "dbo.tblFFLOutputMFGMakeModels";
                    // The flag is passed as the text "true" or "false" rather than as a bool.
                    command.Parameters.AddWithValue("@Verbose", (Global.VERBOSE ? "true" : "false"));
                    int retVal = command.ExecuteNonQuery();
                    // Commit is reached only after ExecuteNonQuery succeeds; if execution throws,
                    // control jumps to the catch without committing.
                    trans.Commit();



                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1022);
                    return result;
                }
                finally
                {
                    // The finally block runs after the return in either the try or the catch, so
                    // the connection is closed on both paths.
                    bool unused = CloseConnection();
                }
            }

            return result;
        }

        #region Multiple Rifles List

        /// <summary>
        /// Returns nothing; a failure is only logged. Code 1211 is shared with both delete methods,
        /// so the log code alone does not tell them apart.
        /// </summary>
        public void InsertMultipleRifle(string serialNumber, string SKU, bool answer)
        {
            string sql = "MFGinsertMultipleRifle";            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@SerialNumber", serialNumber);
                    command.Parameters.AddWithValue("@Sku", SKU);
                    command.Parameters.AddWithValue("@Answer", answer);

                    var result = command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1211);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }
        }

        /// <summary>
        /// The row is identified by both the serial number and the temporary ID.
        /// </summary>
        public void DeleteMultipleFirearms(string serialnumber, int tempid)
        {
            string sql = "MFGdeleteMultipleFirearms";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@SerialNumber", serialnumber);
                    command.Parameters.AddWithValue("@TempID", tempid);
                    var retVal = command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1211);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Mirrors DeleteMultipleFirearms but calls the NFA procedure, and also logs under 1211.
        /// </summary>
        public void DeleteNFAItems(string serialnumber, int tempid)
        {
            string sql = "MFGdeleteNFAItems";

            if (TryOpen())
            {

                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@SerialNumber", serialnumber);
                    command.Parameters.AddWithValue("@TempID", tempid);
                    var retVal = command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1211);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }
        }

        /// <summary>
        /// The result defaults to true, so it stays true if the connection cannot open or the query
        /// throws.
        /// </summary>
        public bool CheckMultipleRifleSku(string SKU)
        {
            bool result = true;
            string sql = "MFGcheckSKUForRifle";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Sku", SKU);
                    object obj = command.ExecuteScalar();
                    string retvar = obj == null ? null : obj.ToString();
                    // A scalar below 1 yields true and 1 or more yields false. For example, 0
                    // gives true and 3 gives false. A null or DBNull scalar becomes string.Empty,
                    // and Convert.ToInt32 throws on an empty string. That error is logged and the
                    // default of true is kept.
                    result = (Convert.ToInt32(!string.IsNullOrEmpty(retvar) ? retvar : string.Empty) < 1 ? 1 : 0) == 1;
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1310);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }

            return result;
        }

        public bool GetMultipleRifleAnswer(string SKU)
        {
            // Defaults to true, which is what callers get when the connection fails or parsing
            // throws.
            bool result = true;
            string sql = "MFGgetMultipleRifleAnswer";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Sku", SKU);
                    object obj = command.ExecuteScalar();
                    string retvar = obj == null ? null : obj.ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False"
                    // (case-insensitive), which is how a bit value prints. An empty or other value
                    // throws, is logged under 1351, and leaves the result true.
                    result = Convert.ToBoolean(!string.IsNullOrEmpty(retvar) ? retvar : string.Empty);
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1351);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same rule as CheckMultipleRifleSku, but looks up by firearm ID and logs
        /// under 1407.
        /// </summary>
        public bool CheckMultipleRifleID(int firearmID)
        {
            bool result = true;
            string sql = "MFGcheckSKURifleID";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@ID", firearmID);
                    object obj = command.ExecuteScalar();
                    string retvar = obj == null ? null : obj.ToString();
                    // A scalar of 0 gives true and 1 or more gives false. An empty scalar throws,
                    // so the result stays true.
                    result = (Convert.ToInt32(!string.IsNullOrEmpty(retvar) ? retvar : string.Empty) < 1 ? 1 : 0) == 1;
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1407);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the answer flag on an existing row by its ID; errors are logged under 1466 and not
        /// returned.
        /// </summary>
        public void UpdateMultipleRifleID(int id, bool answer)
        {
            string sql = "MFGupdateMultipleRifleID";

            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Id", id);
                    command.Parameters.AddWithValue("@Answer", answer);
                    int retVal = command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Global.LogError(ex.ToString(), string.Empty, 1466);
                }
                finally
                {
                    bool unused = CloseConnection();
                }
            }
        }

        #endregion
    }
}
