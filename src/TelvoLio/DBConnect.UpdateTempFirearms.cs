/*
 * Provides methods that write updates to the Firearm table over the class's shared connection
 * field. Each method builds its SQL text, runs only when TryOpen returns true, executes
 * parameterized commands, logs any exception through Logger.Write and closes the connection in a
 * finally block. The batch methods issue one UPDATE per DataTable row, while the single-record
 * methods run one command. Exceptions never reach the caller; a failure shows only in the log, or
 * as false from the methods that return a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Writes tempid into TempFirearmsID on Firearm rows whose SerialNumber matches the value
        /// converted from each row's "ID" column.
        /// </summary>
        public void UpdateTempFirearmsID(DataTable firearmDT, int tempid)
        {
            #region SQL
            string sqlquery = @"
UPDATE Firearm SET TempFirearmsID = @tempid WHERE SerialNumber = @SerialNumber;
";
            #endregion
            if (TryOpen() == true)
            {
                try
                {
                    // Each row gets its own command. If one row throws, the loop ends and the
                    // remaining rows are skipped, while rows already executed are not rolled back,
                    // since no transaction is used here.
                    foreach (DataRow row in firearmDT.Rows)
                    {
                        SqlCommand cmd = new SqlCommand(sqlquery, connection);
                        SqlParameter param = cmd.Parameters.AddWithValue("@SerialNumber", Logger.ConvertObjectToInt(row["ID"]));
                        cmd.Parameters.AddWithValue("@tempid", tempid);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    // The finally block runs after success or after a logged failure, so the
                    // connection is closed whenever TryOpen succeeded. The flag CloseConnection
                    // returns is not checked.
                    bool closed = CloseConnection();
                }
            }
        }
        /// <summary>
        /// Updates the dealer fields for each row by ID, and also the express shipped and received
        /// timestamps when the matching flags are set.
        /// </summary>
        public void UpdateShipping(DataTable UpdateDT, bool shipped, bool received)
        {
            #region SQL
            string sqlquery = @"
UPDATE Firearm SET DealerNumber = @dealerlicense, DealerName = @dealername
";
            if (shipped)
            {
                // With shipped=true and received=false, the text becomes "UPDATE Firearm SET
                // DealerNumber = @dealerlicense, DealerName = @dealername" plus a line break, then
                // ", DT_ExpressShipped = @DT_ExpressShipped WHERE ID = @id;".
                sqlquery = sqlquery + ", DT_ExpressShipped = @DT_ExpressShipped";
            }
            if (received)
            {
                sqlquery = sqlquery + ", DT_ExpressReceived = @DT_ExpressReceived";
            }
            // The WHERE clause is appended last so that every optional SET column comes before it.
            sqlquery = sqlquery + @" WHERE ID = @id;
";
            #endregion
            if (TryOpen() == true)
            {
                try
                {
                    // UpdateDT must have the columns ID, DealerLicense, DealerName and
                    // HistoricalOrder, plus DT_ExpressShipped or DT_ExpressReceived when those
                    // flags are set. A missing column makes the DataRow indexer throw
                    // ArgumentException, which is caught and logged, and that ends the loop.
                    foreach (DataRow row in UpdateDT.Rows)
                    {
                        SqlCommand cmd = new SqlCommand(sqlquery, connection);
                        SqlParameter param = cmd.Parameters.AddWithValue("@id", Logger.ConvertObjectToInt(row["ID"]));
                        // ToString on a DBNull value returns an empty string, so a null dealer
                        // field is written as empty text rather than NULL.
                        cmd.Parameters.AddWithValue("@dealerlicense", row["DealerLicense"].ToString());
                        cmd.Parameters.AddWithValue("@dealername", row["DealerName"].ToString());
                        // These parameters are added under the same flags that shaped sqlquery
                        // before the loop, so each placeholder in the text gets a value.
                        if (shipped)
                        {
                            cmd.Parameters.AddWithValue("@DT_ExpressShipped", Logger.ConvertObjectToDT(row["DT_ExpressShipped"]));
                        }
                        if (received)
                        {
                            cmd.Parameters.AddWithValue("@DT_ExpressReceived", Logger.ConvertObjectToDT(row["DT_ExpressReceived"]));
                        }
                        
                        cmd.Parameters.AddWithValue("@historicalorder", Logger.ConvertObjectToInt(row["HistoricalOrder"]));
                        int eff = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
        }
        /// <summary>
        /// Works the same way as UpdateTempFirearmsID, but takes the value matched against
        /// SerialNumber from each row's "NFA_Number" column.
        /// </summary>
        public void UpdateTempFirearmsNFA(DataTable firearmDT, int tempid)
        {
            #region SQL
            string sqlquery = @"
UPDATE Firearm SET TempFirearmsID = @tempid WHERE SerialNumber = @SerialNumber;
";
            #endregion
            if (TryOpen() == true)
            {
                try
                {
                    foreach (DataRow row in firearmDT.Rows)
                    {
                        SqlCommand cmd = new SqlCommand(sqlquery, connection);
                        SqlParameter param = cmd.Parameters.AddWithValue("@SerialNumber", Logger.ConvertObjectToInt(row["NFA_Number"]));
                        cmd.Parameters.AddWithValue("@tempid", tempid);
                        int eff = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Sets the literal status 'Gunsmith' on every row whose SerialNumber equals the given
        /// string. If no row matches, nothing changes and nothing is reported.
        /// </summary>
        public void UpdateFirearmsToGunsmith(string serialnumber)
        {
            #region SQL
            string sqlquery = @"
UPDATE Firearm SET FirearmStatus = 'Gunsmith' WHERE SerialNumber = @serialnumber;
";
            #endregion
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlquery, connection);
                    cmd.Parameters.AddWithValue("@serialnumber", serialnumber);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
        }
        /// <summary>
        /// Returns true only when TryOpen succeeded and ExecuteNonQuery finished without an
        /// exception. It returns false if the connection did not open or the command failed.
        /// </summary>
        public bool UpdateHeartBeat(string MAC, string license_key, string last_checkin)
        {
            bool result = false;
            #region SQL
            string sqlquery = @"
UPDATE Firearm SET MAC = @mac, license_key = @license_key, last_checkin = @last_checkin;
";
            #endregion
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlquery, connection);
                    // The parameters are typed explicitly as NVarChar instead of relying on
                    // AddWithValue inference, so the command passes the three strings as Unicode
                    // text.
                    cmd.Parameters.Add("@mac", SqlDbType.NVarChar).Value = MAC;
                    cmd.Parameters.Add("@license_key", SqlDbType.NVarChar).Value = license_key;
                    cmd.Parameters.Add("@last_checkin", SqlDbType.NVarChar).Value = last_checkin;
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
            return result;
        }
        /// <summary>
        /// Sets MultipleFlag to 1 on the row with ID firearmID. If the ID does not exist, the
        /// update affects no rows and raises no error.
        /// </summary>
        public void UpdateMultipleFlag(int firearmID)
        {
            string sqlquery = @"
UPDATE Firearm SET MultipleFlag = 1 WHERE ID = @id;
";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlquery, connection);
                    cmd.Parameters.AddWithValue("@id", firearmID);
                    cmd.Parameters.AddWithValue("@multiple", "1");
                    int eff = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
        }
        /// <summary>
        /// Writes the acquisition details to every row carrying this TempFirearmsID, which is the
        /// value stamped by UpdateTempFirearmsID or UpdateTempFirearmsNFA. If no row carries
        /// tempID, nothing is updated but the method still returns true, because ExecuteNonQuery
        /// does not throw when zero rows are affected.
        /// </summary>
        public bool UpdateNewFirearm(string acquirename, string acquiredate, string acquirestreet1, string acquirestreet2, string acquirecity, string acquirestate, string acquirezip, string acquireffl, string acquiretype, int tempID)
        {
            bool result = false;
            string sqlquery = @"
UPDATE Firearm SET AcquireName = @acquirename, AcquireDate = @acquiredate, AcquireStreet1 = @acquirestreet1, AcquireStreet2 = @acquirestreet2
, AcquireCity = @acquirecity, AcquireState = @acquirestate, AcquireZip = @acquirezip, AcquireFFL = @AcquireFFL, AcquireType = @acquiretype
WHERE TempFirearmsID = @tempid;
";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlquery, connection);
                    // These strings go through AddWithValue, which infers NVarChar from the .NET
                    // string type.
                    cmd.Parameters.AddWithValue("@acquirename", acquirename);
                    cmd.Parameters.AddWithValue("@acquirestreet1", acquirestreet1);
                    cmd.Parameters.AddWithValue("@acquirestreet2", acquirestreet2);
                    cmd.Parameters.AddWithValue("@acquirecity", acquirecity);
                    cmd.Parameters.AddWithValue("@acquirestate", acquirestate);
                    cmd.Parameters.AddWithValue("@acquirezip", acquirezip);
                    cmd.Parameters.AddWithValue("@AcquireFFL", acquireffl);
                    cmd.Parameters.AddWithValue("@acquiretype", acquiretype);
                    // The date string is converted with Logger.ConvertObjectToDT and sent
                    // explicitly as a DateTime parameter, so the column receives a date value
                    // instead of text.
                    cmd.Parameters.Add("@acquiredate", SqlDbType.DateTime).Value = Logger.ConvertObjectToDT(acquiredate);
                    cmd.Parameters.AddWithValue("@tempid", tempID);
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
            return result;
        }
        /// <summary>
        /// Records the numeric NICCheck value, the status text and its timestamp for the row with
        /// this ID. It returns true whenever the command runs without an exception, even if no row
        /// had that ID.
        /// </summary>
        public bool UpdateNICCheckStatus(int id, int status, string nic_status, DateTime status_date)
        {
            bool result = false;
            string sqlquery = @"
UPDATE Firearm SET ID = @id, NICCheck = @nic, NICStatus = @nic_status, DT_NICStatus = @status_date where ID = @id;
";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlquery, connection);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@nic", status);
                    cmd.Parameters.AddWithValue("@nic_status", nic_status);
                    // AddWithValue infers a DateTime parameter from the .NET DateTime argument, so
                    // status_date is passed as a date, not as text.
                    cmd.Parameters.AddWithValue("@status_date", status_date);
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                catch (Exception e)
                {
                    Logger.Write(e.ToString(), Logger.OutFile, Logger.ERR);
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
            return result;
        }
    }
}
