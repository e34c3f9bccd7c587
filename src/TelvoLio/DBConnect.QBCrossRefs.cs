/*
 * Runs single SQL statements against the gun table, the three QuickBooks cross-reference tables
 * and the QBSettings table, with one statement per method. Each method calls TryOpen and builds a
 * SqlCommand on the shared connection field. It runs the command, logs any exception through
 * SaveErrToLog under its own name, and calls CloseConnection in finally, so each call that opens
 * the connection also closes it. The cross-reference Insert methods write the key columns that the
 * matching Get methods later search on. The cross-reference inserts and updates return nothing,
 * while the lookups return an empty string when they fail.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TelvoLio {
    public partial class DBConnect : IDisposable {

        /// <summary>
        /// Marks one gun row as scrapped: it sets the flag, stores the scrap date and the acting
        /// user, sets status_id to 151 and zeroes qty_onhand. It returns false when TryOpen fails
        /// or the statement throws.
        /// </summary>
        public bool ScrapFirearm(int id, string datescrapped, int user_id) {
            bool bSuccess = false;
            string strSQL = "update gun set scrapped = 1, datescrapped = @datescrapped, status_id = 151, qty_onhand = 0, user_id = @user_id where id = @id";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(strSQL, connection);
                    myCommand.Parameters.AddWithValue("@user_id", user_id);
                    SqlParameter ins_id = myCommand.Parameters.AddWithValue("@id", id);
                    SqlParameter ins_datescrapped = myCommand.Parameters.AddWithValue("@datescrapped", datescrapped);
                    myCommand.Parameters.AddWithValue("@scrapped", "1");

                    int retValue = myCommand.ExecuteNonQuery();

                    // Reached once ExecuteNonQuery returns; the affected-row count is not checked,
                    // so an id that matches no row still returns true.
                    bSuccess = true;
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "ScrapFirearm", LogType.Error);
                }
                finally {
                    // Runs whether or not the update threw, so the connection is released before
                    // the result is returned.
                    bool bClose = CloseConnection();
                }
            }

            return bSuccess;
        }

        #region QuickBook Vendors and Customers
        /// <summary>
        /// Adds one row linking a local vendor_id to a QuickBooks vendor id and name, which
        /// GetQBVendorID reads back by vendor_id. The SQL does not check for an existing row with
        /// this vendor_id; if several exist, the lookup returns whichever row TOP 1 yields.
        /// </summary>
        public void InsertQBVendorxRef(int vendor_id, string qbvendor_id, string qbvendorname) {
            string insertSQL = @"INSERT INTO [dbo].[QBVendorsxRef]([vendor_id],[qbvendor_id],[qbvendorname])
    		        VALUES(@vendor_id,@qbvendor_id,@qbvendorname)";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(insertSQL, connection);
                    SqlParameter ins_vendor_id = myCommand.Parameters.AddWithValue("@vendor_id", vendor_id);
                    myCommand.Parameters.AddWithValue("@qbvendor_id", qbvendor_id);
                    myCommand.Parameters.AddWithValue("@qbvendorname", qbvendorname);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    // A failed insert is only logged, and the caller gets no signal.
                    SaveErrToLog(ex.ToString(), "InsertQBVendorxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Rewrites the QuickBooks id and name on the row whose primary id matches, and leaves
        /// vendor_id, the lookup key, unchanged. An id that matches no row updates nothing and
        /// raises no error.
        /// </summary>
        public void UpdateQBVendorxRef(int id, string qbvendor_id, string qbvendorname) {
            string updateSQL = @"UPDATE [dbo].[QBVendorsxRef]
                                    SET [qbvendor_id] = @qbvendor_id, [qbvendorname] = @qbvendorname WHERE [id] = @id";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(updateSQL, connection);
                    SqlParameter controller_id = myCommand.Parameters.AddWithValue("@id", id);
                    myCommand.Parameters.AddWithValue("@qbvendor_id", qbvendor_id);
                    myCommand.Parameters.AddWithValue("@qbvendorname", qbvendorname);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "UpdateQBVendorxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Adds an item mapping keyed by sku, the column that GetQBItemID searches on.
        /// </summary>
        public void InsertQBItemxRef(string sku, string qbitem_id, string qbitem) {
            string insertSQL = @"INSERT INTO [dbo].[QBItemsxRef]([sku],[qbitem_id],[qbitem])
    		        VALUES(@sku,@qbitem_id,@qbitem)";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(insertSQL, connection);
                    SqlParameter ins_sku = myCommand.Parameters.AddWithValue("@sku", sku);
                    myCommand.Parameters.AddWithValue("@qbitem_id", qbitem_id);
                    myCommand.Parameters.AddWithValue("@qbitem", qbitem);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "InsertQBItemxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Changes qbitem_id and qbitem on the row with this id, and sku, the key GetQBItemID
        /// matches, keeps its value. An unmatched id changes no rows and is not reported.
        /// </summary>
        public void UpdateQBItemxRef(int id, string qbitem_id, string qbitem) {
            string updateSQL = @"UPDATE [dbo].[QBItemsxRef]
                                    SET [qbitem_id] = @qbitem_id, [qbitem] = @qbitem WHERE [id] = @id";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(updateSQL, connection);
                    SqlParameter controller_id = myCommand.Parameters.AddWithValue("@id", id);
                    myCommand.Parameters.AddWithValue("@qbitem_id", qbitem_id);
                    myCommand.Parameters.AddWithValue("@qbitem", qbitem);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "UpdateQBItemxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Stores the mapping with telvoliocustomer as its lookup key; customer holds a separate
        /// value that UpdateQBCustomerxRef can later change.
        /// </summary>
        public void InsertQBCustomerxRef(string customer, string qbcustomer_id, string telvoliocustomer) {
            string insertSQL = @"INSERT INTO [dbo].[QBCustomersxRef]([customer],[qbcustomer_id],[telvoliocustomer])
    		        VALUES(@customer, @qbcustomer_id, @telvoliocustomer)";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(insertSQL, connection);
                    myCommand.Parameters.AddWithValue("@customer", customer);
                    myCommand.Parameters.AddWithValue("@qbcustomer_id", qbcustomer_id);
                    SqlParameter ins_customer = myCommand.Parameters.AddWithValue("@telvoliocustomer", telvoliocustomer);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "InsertQBCustomerxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Changes customer and qbcustomer_id only. telvoliocustomer, the column GetQBCustomerID
        /// matches on, keeps its value.
        /// </summary>
        public void UpdateQBCustomerxRef(int id, string qbcustomer_id, string customer) {
            // An id that matches no row changes nothing, and because the method returns void, the
            // caller cannot tell this from a successful update.
            string updateSQL = @"UPDATE [dbo].[QBCustomersxRef]
                                    SET [qbcustomer_id] = @qbcustomer_id, [customer] = @customer WHERE [id] = @id";

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(updateSQL, connection);
                    SqlParameter controller_id = myCommand.Parameters.AddWithValue("@id", id);
                    myCommand.Parameters.AddWithValue("@qbcustomer_id", qbcustomer_id);
                    myCommand.Parameters.AddWithValue("@customer", customer);

                    int retValue = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "UpdateQBCustomerxRef", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns the QuickBooks vendor id for a local vendor_id, or an empty string when TryOpen
        /// fails or the query throws. With no matching row, ExecuteScalar returns null and the
        /// ToString call throws, so the error is logged and the empty string is returned. A NULL
        /// qbvendor_id comes back as DBNull, whose ToString is also empty.
        /// </summary>
        public string GetQBVendorID(int vendor_id) {
            string querySQL = @"SELECT TOP 1 [qbvendor_id] FROM [dbo].[QBVendorsxRef] where vendor_id = @vendor_id";
            string retValue = string.Empty;

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(querySQL, connection);
                    SqlParameter iv_id = myCommand.Parameters.AddWithValue("@vendor_id", vendor_id);

                    retValue = myCommand.ExecuteScalar().ToString();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "GetQBVendorID", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Follows the same lookup pattern as GetQBVendorID but is keyed by sku, so an unknown sku
        /// gives an empty string plus a logged error.
        /// </summary>
        public string GetQBItemID(string sku) {
            string querySQL = @"SELECT TOP 1 [qbitem_id] FROM [dbo].[QBItemsxRef] where sku = @sku";
            string retValue = string.Empty;

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(querySQL, connection);
                    SqlParameter q_sku = myCommand.Parameters.AddWithValue("@sku", sku);

                    retValue = myCommand.ExecuteScalar().ToString();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "GetQBItemID", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Matches on telvoliocustomer, the value given as the third argument to
        /// InsertQBCustomerxRef.
        /// </summary>
        public string GetQBCustomerID(string telvoliocustomer) {
            // When several rows share the same telvoliocustomer, TOP 1 picks one of them; with no
            // ORDER BY, which one is not fixed.
            string querySQL = @"SELECT TOP 1 qbcustomer_id FROM [dbo].[QBCustomersxRef] where telvoliocustomer = @telvoliocustomer";
            string retValue = string.Empty;

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(querySQL, connection);
                    SqlParameter q_vfltoolscustomer = myCommand.Parameters.AddWithValue("@telvoliocustomer", telvoliocustomer);

                    retValue = myCommand.ExecuteScalar().ToString();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "GetQBCustomerID", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }

            return retValue;
        }
        #endregion

        /// <summary>
        /// Executes the given SQL text as is, with no parameters, and reports whether it ran. Only
        /// SqlException is caught, so any other exception reaches the caller after the finally
        /// block has run.
        /// </summary>
        public bool RunRawSQL(string query) {
            bool isSuccessful = false;
            StringBuilder strResult = new StringBuilder();

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(query, connection);
                    int retValue = myCommand.ExecuteNonQuery();

                    isSuccessful = true;
                }
                catch(SqlException ex) {
                    //if contraint error, then proceed with success
                    if (ex.Number == 2627) { isSuccessful = true; }

                    SaveErrToLog(ex.ToString(), "RunRawSQL", LogType.Error);
                }
                finally {
                    // Runs on every path, success included, so each query text is written to the
                    // log with LogType.System after the connection closes.
                    bool bClose = CloseConnection();
                    SaveErrToLog(query, "RunRawSQL (Query)", LogType.System);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Reads the document column of the QBSettings row whose xml_name matches. There is no TOP
        /// 1, but ExecuteScalar still returns only the first column of the first row. An unknown
        /// name returns an empty string and logs an error from the null result.
        /// </summary>
        public string GetQuickBookSetting(string setting_name) {
            string querySQL = @"SELECT document FROM QBSettings WHERE xml_name = @xml_name";
            string retValue = string.Empty;

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(querySQL, connection);
                    SqlParameter setting = myCommand.Parameters.AddWithValue("@xml_name", setting_name);

                    retValue = myCommand.ExecuteScalar().ToString();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "GetQuickBookSetting", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Does the same lookup as GetQuickBookSetting but returns displayname. The two methods
        /// open separate connections, so fetching both values for one setting takes two round
        /// trips.
        /// </summary>
        public string GetQuickBookSettingDisplay(string setting_name) {
             string querySQL = @"SELECT displayname FROM QBSettings WHERE xml_name = @xml_name";
            string retValue = string.Empty;

            if (TryOpen()) {
                try {
                    SqlCommand myCommand = new SqlCommand(querySQL, connection);
                    SqlParameter setting = myCommand.Parameters.AddWithValue("@xml_name", setting_name);

                    retValue = myCommand.ExecuteScalar().ToString();
                }
                catch (Exception ex) {
                    SaveErrToLog(ex.ToString(), "GetQuickBookSettingDisplay", LogType.Error);
                }
                finally {
                    bool bClose = CloseConnection();
                }
            }

            return retValue;
        }

    }
}
