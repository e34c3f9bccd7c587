/*
 * Reads and updates CMN rows and store records through the shared connection field of DBConnect.
 * Every method follows one pattern: it calls TryOpen, builds a parameterized SqlCommand on that
 * connection, runs it, and calls CloseConnection in a finally block, so no call leaves the
 * connection open for the next. Exceptions are logged through Utility.WriteException and
 * swallowed. A caller therefore sees a failed open or a failed query only as false, an empty
 * string or, for the void methods, nothing at all.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        #region CMNUpdate

        /// <summary>
        /// Writes the comments, status and NICS status for the CMN row LastID using the statement
        /// in Utility.Strings. Returns true only when at least one row changed, so an unknown
        /// LastID gives false just like a failure.
        /// </summary>
        public bool UpdateStatus(int LastID, string _4473comments, int status, string nicsStat)
        {
            bool retVal = false;
            string cmdText = Utility.Strings.Connect_UpdateData;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_ID, LastID);
                    cmd.Parameters.AddWithValue(Utility.Strings.Parameter_4473Comments, _4473comments);
                    SqlParameter p3 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_Status, status);
                    cmd.Parameters.AddWithValue(Utility.Strings.Parameter_CMN_NICSStatus, nicsStat);

                    // ExecuteNonQuery returns the count of changed rows, and any count above zero
                    // is treated as success.
                    int rowsaffected = cmd.ExecuteNonQuery();
                    retVal = rowsaffected > 0;
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the client ID for row LastID as text, or an empty string when the connection
        /// does not open or the query throws.
        /// </summary>
        public string GetClientID(int LastID)
        {
            string retVal = String.Empty;
            string cmdText = Utility.Strings.Connect_Select_CMNDataClientID;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_ID, LastID);

                    // Convert.ToString turns a null result (no row) and DBNull into an empty
                    // string. A missing row and a NULL column therefore both come back as an empty
                    // string.
                    retVal = Convert.ToString(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sets status to 2 and records computerName for the row whose Id is LastID. The SQL is
        /// inline here, not taken from Utility.Strings.
        /// </summary>
        public bool UpdateStatus(int LastID, string computerName)
        {
            bool retVal = false;
            string cmdText = "update CMN set status = 2, computerName =@computerName WHERE Id = @Id";
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@Id", LastID);
                    cmd.Parameters.AddWithValue("@computerName", computerName);

                    int rowsaffected = cmd.ExecuteNonQuery();
                    retVal = rowsaffected > 0;
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Updates row LastID with comments, status, a date and a type, using the statement in
        /// Utility.Strings.
        /// </summary>
        public bool UpdateStatusLS(int LastID, string _4473comments, int status, string statusDate, string lsType)
        {
            bool retVal = false;
            string cmdText = Utility.Strings.Connect_UpdateDataLS;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_ID, LastID);
                    SqlParameter p2 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_4473Comments, _4473comments);
                    SqlParameter p3 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_Status, status);
                    // The date arrives as text and is parsed with Convert.ToDateTime under the
                    // current culture. An unparseable value throws FormatException before
                    // execution, which is caught and gives false. Because the parameter is typed
                    // Date, any time part is dropped, so "3/5/2021 14:30" is stored as that day
                    // only.
                    cmd.Parameters.Add(Utility.Strings.Parameter_TodaysDate, SqlDbType.Date).Value = Convert.ToDateTime(statusDate);
                    SqlParameter p5 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_CMN_Type, lsType);

                    int rowsaffected = cmd.ExecuteNonQuery();
                    retVal = rowsaffected > 0;
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same pattern as UpdateStatus, but it adds an integer NFA parameter to the statement in
        /// Utility.Strings.
        /// </summary>
        public bool UpdateStatusNFA(int LastID, string _4473comments, int status, int nfa)
        {
            bool retVal = false;
            string cmdText = Utility.Strings.Connect_Update4473DataNFA;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_ID, LastID);
                    SqlParameter p2 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_4473Comments, _4473comments);
                    SqlParameter p3 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_Status, status);
                    SqlParameter p4 = cmd.Parameters.AddWithValue(Utility.Strings.Parameter_NFA, nfa);

                    int rowsaffected = cmd.ExecuteNonQuery();
                    retVal = rowsaffected > 0;
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Asks the database for one text value listing states, using the wait-period constant as
        /// the parameter, then checks whether State appears in it.
        /// </summary>
        public bool IsWaitState(string State)
        {
            bool retval = false;
            string cmdText = Utility.Strings.Connect_SelectDataJoinedStates;
            string sstates = string.Empty;
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue(Utility.Strings.Parameter_CMN_Wait, Utility.Strings.CMN_WaitPeriod);
                    sstates = Convert.ToString(cmd.ExecuteScalar());
                    if (!String.IsNullOrEmpty(sstates))
                    {
                        // Contains is a plain substring test. For example, a result of "TX,CA"
                        // with State "CA" gives true, and so does any State that occurs anywhere
                        // inside the text. An empty or null result skips the test and leaves
                        // false.
                        retval = sstates.Contains(State);
                    }
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns true when the vendor query yields no value, meaning no row or NULL. It returns
        /// false both when a value exists and when anything fails. When manufacturing is true, it
        /// first calls DBMNUpdate.UpdateD2000 on the same open connection with "Mft".
        /// </summary>
        public bool IsVenderLicenseExpired(int vendorID, bool manufacturing = false)
        {
            bool retValue = false;
            var cmdText = Utility.ConstantStrings.Connect_Select_VendorExpired;

            if (TryOpen())
            {
                try
                {
                    // If UpdateD2000 throws, the vendor query never runs, and the catch leaves the
                    // result false.
                    if (manufacturing)
                    {
                        DBMNUpdate.UpdateD2000(connection, "Mft");
                    }
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.CmnTitle_VendorID, vendorID);
                    // Convert.ToString maps null and DBNull to an empty string, so an absent
                    // result compares equal to string.Empty.
                    retValue = Convert.ToString(cmd.ExecuteScalar()) == string.Empty;
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retValue;
        }

        /// <summary>
        /// Writes all store fields for storeID in one statement. Each argument binds to its named
        /// parameter in Utility.ConstantStrings, so the order of these AddWithValue calls does not
        /// matter. Nothing is returned, so callers cannot tell whether a row changed or the update
        /// failed.
        /// </summary>
        public void UpdateStoreInfo(string tradeName, string street1, string street2, string city, string state,
                string zip, string phone, string fax, string ffl, string pawn, string solePro, string manufact,
            string ein, int storeID)
        {
            string cmdText = Utility.ConstantStrings.Connect_Update_StoreInfo;

            if (TryOpen())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_TradeName, tradeName);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Street1, street1);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Street2, street2);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_City, city);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_State, state);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Zip, zip);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Phone, phone);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Fax, fax);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_FFL, ffl);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Pawn, pawn);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_SolePro, solePro);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_Manufact, manufact);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_EIN, ein);
                    cmd.Parameters.AddWithValue(Utility.ConstantStrings.StoreInfoParam_StoreID, storeID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Updates only solePro for storeID with inline SQL. Like the longer overload, it reports
        /// neither success nor failure.
        /// </summary>
        public void UpdateStoreInfo(string solePro, int storeID)
        {
            const string cmdText = @"UPDATE store SET solePro=@solePro WHERE storeID = @storeID";
            if (TryOpen())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("@solePro", solePro);
                    cmd.Parameters.AddWithValue("@storeID", storeID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utility.WriteException(ex.ToString(), "TelvoLio.DBConnect", false);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        #endregion CMNUpdate
    }
}
