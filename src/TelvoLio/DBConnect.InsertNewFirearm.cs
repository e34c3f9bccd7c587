/*
 * Writes firearm, status, store and temporary-link rows into SQL Server tables over the shared
 * `connection` of the `DBConnect` partial class, and removes some rows again. Each database method
 * opens the connection through `TryOpen`, runs parameterized `SqlCommand`s, and on an exception
 * logs it through `GenerateLog` as `LogType.ERROR` instead of throwing. The connection is closed
 * in a `finally` block so that the next call can open it again. `InsertNewFirearm` and
 * `InsertTempFirearm` return whether the insert ran, while the other methods report failure only
 * in the log. Rows that `InsertTempFirearm` writes with a `toDelete` value of 1 are later removed
 * by `GarbageCollection`.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Stores all the firearm data from each firearm that was added before the acquisition was saved. This would need
        /// to be done after the acquire has been saved in order to store the prvAcqID/acqAcquireID. Before the acquisition is saved
        /// a tempID exists in tempAcquireInfo that is refrenced.
        /// </summary>
        public Boolean InsertNewFirearm(string manufacturer, string importer, string model, string serialnumber, string firearmtype, string calibergauge, string description, string sku,
                                         string acquiredate, string acquirename, string acquirestreet1, string acquirestreet2, string acquirecity, string acquirestate, string acquirezip,
                                         string acquireffl, string acquiretype, int tempID)
        {
            bool success = false;
            // The INSERT has no column list, so the eighteen parameters fill `newFirearmInfo`
            // columns by position. Their order in this string must therefore match the table's
            // column order exactly.
            string queryString = "INSERT INTO newFirearmInfo VALUES (@MFG, @IMP, @MODEL, @SERIALNUM, @FT, @CALIBERGAUGE," +
                " @DESCRIPTION, @SKU, @DATEOFSALE, @ACQUIRENAME, @ACQUIRESTREET1, @ACQUIRESTREET2, @ACQUIRECITY, @ACQUIRESTATE, @ACQUIRESIP, @ACQUIREFFL, @ACQUIRETYPE, @TEMPACQUIREID)";

            // If the connection cannot be opened, nothing is written and the method returns false.
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(queryString, connection);

                    SqlParameter param_MFG = cmd.Parameters.AddWithValue("@MFG", manufacturer);
                    SqlParameter param_IMP = cmd.Parameters.AddWithValue("@IMP", importer);
                    SqlParameter param_MODEL = cmd.Parameters.AddWithValue("@MODEL", model);
                    SqlParameter param_SERIALNUM = cmd.Parameters.AddWithValue("@SERIALNUM", serialnumber);
                    SqlParameter param_FT = cmd.Parameters.AddWithValue("@FT", firearmtype);
                    SqlParameter param_CALIBERGAUGE = cmd.Parameters.AddWithValue("@CALIBERGAUGE", calibergauge);
                    SqlParameter param_DESCRIPTION = cmd.Parameters.AddWithValue("@DESCRIPTION", description);
                    SqlParameter param_SKU = cmd.Parameters.AddWithValue("@SKU", sku);
                    cmd.Parameters.Add(new SqlParameter("@DATEOFSALE", SqlDbType.Date));
                    // The date string is parsed with the current culture's format. A string that
                    // cannot be parsed throws `FormatException`, which the catch below logs, and
                    // the method then returns false with no row inserted.
                    cmd.Parameters["@DATEOFSALE"].Value = Convert.ToDateTime(acquiredate);
                    cmd.Parameters.AddWithValue("@ACQUIRENAME", acquirename);
                    SqlParameter param_ACQUIRESTREET1 = cmd.Parameters.AddWithValue("@ACQUIRESTREET1", acquirestreet1);
                    SqlParameter param_ACQUIRESTREET2 = cmd.Parameters.AddWithValue("@ACQUIRESTREET2", acquirestreet2);
                    SqlParameter param_ACQUIRECITY = cmd.Parameters.AddWithValue("@ACQUIRECITY", acquirecity);
                    SqlParameter param_ACQUIRESTATE = cmd.Parameters.AddWithValue("@ACQUIRESTATE", acquirestate);
                    SqlParameter param_ACQUIRESIP = cmd.Parameters.AddWithValue("@ACQUIRESIP", acquirezip);
                    cmd.Parameters.AddWithValue("@ACQUIREFFL", acquireffl);
                    SqlParameter param_ACQUIRETYPE = cmd.Parameters.AddWithValue("@ACQUIRETYPE", acquiretype);
                    // `tempID` links this firearm to its temporary acquisition record in
                    // `tempAcquireInfo` until the acquisition is saved.
                    SqlParameter param_TEMPACQUIREID = cmd.Parameters.AddWithValue("@TEMPACQUIREID", tempID);

                    cmd.ExecuteNonQuery();

                    // This is reached only after `ExecuteNonQuery` returns without throwing. Any
                    // SQL error skips it and leaves `success` false.
                    success = true;
                }
                catch (System.Exception ex)
                {
                    GenerateLog(ex.ToString(), "DBConnect", (int)LogType.ERROR);
                }
                finally
                {
                    // Closing here runs on both the success path and the failure path, so a failed
                    // insert does not leave the shared connection open.
                    CloseConnection();
                }
            }
            return success;
        }

        /// <summary>
        /// Saves the status of the firearm whether it's disposed, acquired, or missing from inventory.
        /// </summary>
        public void InsertStatus(int LastID, string lastname = "Last", string firstname = "First", string middlename = "Middle")
        {
            string queryString = "INSERT INTO statusInfo VALUES (@ID, @OTHER, @LASTNAME, @FIRSTNAME, @MIDDLENAME) ";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(queryString, connection);

                    SqlParameter param_ID = cmd.Parameters.AddWithValue("@ID", LastID);

                    // `@OTHER` is 1 only when both the first name and the middle name are null or
                    // empty; the last name is not checked. For example, ("Smith", "", null) stores
                    // 1, while ("Smith", "John", "") and the default arguments store 0.
                    if (String.IsNullOrEmpty(firstname) && String.IsNullOrEmpty(middlename))
                    {
                        SqlParameter param_OTHER = cmd.Parameters.AddWithValue("@OTHER", 1);
                    }
                    else
                    {
                        SqlParameter param_OTHER = cmd.Parameters.AddWithValue("@OTHER", 0);
                    }

                    // `@DATE` does not appear in `queryString`, so this value is not written to
                    // any column.
                    cmd.Parameters.AddWithValue("@DATE", String.Empty);

                    SqlParameter param_LAST_NAME = cmd.Parameters.AddWithValue("@LASTNAME", lastname);
                    cmd.Parameters.AddWithValue("@FIRSTNAME", firstname);
                    SqlParameter param_MIDDLENAME = cmd.Parameters.AddWithValue("@MIDDLENAME", middlename);

                    // No result is returned, so a failed status insert is visible only in the log.
                    cmd.ExecuteNonQuery();

                }
                catch (System.Exception ex)
                {
                    GenerateLog(ex.ToString(), "DBConnect", (int)LogType.ERROR);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Saves the fields in the store information section of the database. This should only be done after an import or updating through the settings menu.
        /// </summary>
        public void InsertStoreInfo(string tradeName, string street1, string street2, string city, string state, string zip, string phone, string fax, string ffl,
                                    string pawn, string solePro, string manufact, string ein)
        {
            // The sixteen values fill `storeInfo` columns by position in this order. The
            // parameters below are bound by name, so the order in which they are added does not
            // matter.
            string queryString = "INSERT INTO storeInfo VALUES(@NAME, @STREET1, @STREET2, @CITY, @STATE,  @ZIP, @PHONE, @FAX, @FFL, @PAWN, @SP, @MANFCT, @EIN, @CAGC, @NEXTID, @STOREID) ";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(queryString, connection);

                    SqlParameter param_NAME = cmd.Parameters.AddWithValue("@NAME", tradeName); // trade name
                    SqlParameter param_STREET1 = cmd.Parameters.AddWithValue("@STREET1", street1);
                    SqlParameter param_STREET2 = cmd.Parameters.AddWithValue("@STREET2", street2);
                    cmd.Parameters.AddWithValue("@CITY", city);
                    SqlParameter param_STATE = cmd.Parameters.AddWithValue("@STATE", state);
                    SqlParameter param_ZIP = cmd.Parameters.AddWithValue("@ZIP", zip);
                    cmd.Parameters.AddWithValue("@PHONE", phone);
                    SqlParameter param_FAX = cmd.Parameters.AddWithValue("@FAX", fax);
                    SqlParameter param_FFL = cmd.Parameters.AddWithValue("@FFL", ffl);
                    SqlParameter param_PAWN = cmd.Parameters.AddWithValue("@PAWN", pawn);
                    SqlParameter param_SP = cmd.Parameters.AddWithValue("@SP", solePro);
                    cmd.Parameters.AddWithValue("@MANFCT", manufact);
                    SqlParameter param_EIN = cmd.Parameters.AddWithValue("@EIN", ein);
                    // `@NEXTID` is stored as 0 for every store row that this method inserts.
                    cmd.Parameters.AddWithValue("@NEXTID", 0);
                    // No CAGE code is given; the new row takes the next store id.
                    cmd.Parameters.AddWithValue("@CAGC", DBNull.Value);
                    // The new id comes from a separate scalar query on the same open connection
                    // before the insert. For example, an empty table gives ISNULL(NULL, 0) + 1 =
                    // 1, and a highest `store_id` of 4 gives 5.
                    cmd.Parameters.AddWithValue("@STOREID", new SqlCommand("SELECT ISNULL(MAX(store_id), 0) + 1 FROM storeinfo", connection).ExecuteScalar());

                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    GenerateLog(ex.ToString(), "DBConnect", (int)LogType.ERROR);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public Boolean InsertTempFirearm(int LastID, int id, int nfaBit = 0)
        {
            Boolean success = false;
            // An id of zero or below skips all database work, including the column check, and
            // returns false.
            if (id > 0)
            {
                string queryString = string.Empty;
                /// Checks to see if the column exists. If not it will read for older version of query that 
                /// does not require the column is present while executing delete from temptable
                try
                {
                    // The insert statements below use the `toDelete` column, so it is added to
                    // `tempTable` when the check reports a count of 0.
                    if (Convert.ToInt32(CheckColumnExists().Execute()) == 0)
                    {
                        QueryFactory().Query("ALTER TABLE tempTable ADD toDelete BIT;").Execute();
                    }
                }
                catch
                {
                    // The column is also added when the existence check itself throws. An
                    // exception from this ALTER is not caught and leaves the method.
                    QueryFactory().Query("ALTER TABLE tempTable ADD toDelete BIT;").Execute();
                }

                // When `IsIdInTable` finds `LastID` in both `storeInfo` and `tempTable`, only `ID`
                // and `toID` are written. Otherwise `nfaBit` and `toDelete` are written as well.
                if (IsIdInTable(LastID, "storeInfo") && IsIdInTable(LastID, "tempTable"))
                {
                    queryString = "INSERT INTO tempTable(ID, toID)  VALUES(@ID, @toID)";
                }
                else
                {
                    queryString = "INSERT INTO tempTable(ID, toID, nfaBit, toDelete)  VALUES(@ID, @toID, @PBBit, @toDelete)";
                }

                if (TryOpen())
                {
                    try
                    {
                        SqlCommand cmd = new SqlCommand(queryString, connection);

                        // Note the pairing: the `id` argument goes to the `ID` column and `LastID`
                        // goes to `toID`.
                        SqlParameter param_ID = cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@toID", LastID);
                        SqlParameter param_PBBit = cmd.Parameters.AddWithValue("@PBBit", nfaBit);
                        // `toDelete` is written as NULL. `GarbageCollection` deletes only rows
                        // where `toDelete` = 1, so these rows stay until that flag is set to 1.
                        cmd.Parameters.AddWithValue("@toDelete", DBNull.Value);
                        cmd.ExecuteNonQuery();
                        // `success` is true only when the insert ran. The two early exits, an id
                        // of zero or below and a failed `TryOpen`, both leave it false.
                        success = true;
                    }
                    catch (System.Exception ex)
                    {
                        GenerateLog(ex.ToString(), "DBConnect", (int)LogType.ERROR);
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }

            return success;
        }

        #region Debugging Code
        /// <summary>
        /// Runs queries to delete invalid cells in the database.
        /// </summary>
        public void GarbageCollection()
        {
            // These queries delete rows whose `ID` is 0 or 1 from `statusInfo` and from two
            // temporary tables. They also delete `tempTable` rows flagged with `toDelete` = 1.
            string query1 = "DELETE FROM statusInfo WHERE [ID] = 0 OR [ID] = 1;";
            string query2 = "DELETE FROM tempAcquireInfo WHERE [ID] = 0 OR [ID] = 1;";
            string query3 = "DELETE FROM tempDetailsInfo WHERE [ID] = 0 OR [ID] = 1;";
            string query4 = "DELETE FROM tempTable WHERE [toDelete] = 1;";

            if (TryOpen())
            {
                try
                {
                    // Each delete has its own try/catch, so one that fails, for example on a
                    // missing table, is logged and the remaining deletes still run.
                    SqlCommand cmd = new SqlCommand(query1, connection);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // Only the exception message is logged here, without the stack trace that
                        // the insert methods record through `ToString`.
                        GenerateLog(ex.Message, "DBConnect", (int)LogType.ERROR);
                    }

                    cmd = new SqlCommand(query2, connection);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        GenerateLog(ex.Message, "DBConnect", (int)LogType.ERROR);
                    }

                    cmd = new SqlCommand(query3, connection);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        GenerateLog(ex.Message, "DBConnect", (int)LogType.ERROR);
                    }

                    cmd = new SqlCommand(query4, connection);
                    try
                    {
                        // The last delete uses the `toDelete` column, which `InsertTempFirearm`
                        // adds when it is missing. If that column does not exist yet, this delete
                        // fails and is logged.
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        GenerateLog(ex.Message, "DBConnect", (int)LogType.ERROR);
                    }
                }
                finally
                {
                    // The outer try has no catch, so an exception from creating a command would
                    // leave the method. This `finally` still closes the connection in that case.
                    CloseConnection();
                }
            }
        }
        #endregion
    }
}
