/*
 * Writes changes back to SQL Server through DBConnect's shared connection: a whole DataTable
 * through a data adapter, one FFLInfo row by id, and rows of FourSeventy3 by LastID. Each public
 * method follows the same sequence. It opens with TryOpen and returns false without doing anything
 * if that fails, runs its write, shows any caught exception's message in a message box instead of
 * throwing, and calls CloseConnection in a finally block. The bool result is the only signal to
 * callers, and it is true only when the write finished without an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {

        #region DataTable

        #region Update Existing Rows

        /// <summary>
        /// Saves the pending changes of Data to the database table named by Data.TableName, so
        /// TableName must match a real table; the optional manufacturing flag adds one extra call
        /// before the save.
        /// </summary>
        public bool SqlUpdateDataTable(DataTable Data, bool manufacturing = false)
        {
            bool result = false;

            if (TryOpen())
            {
                if (manufacturing)
                {
                    // Runs only when manufacturing is true, and receives the already opened
                    // connection and this method's name before any row is written.
                    FFLManagement.SetManufacturingID(connection, "SqlUpdateDataTable");
                }
                try
                {
                    // The SELECT is not used to read rows into Data. It only lets the command
                    // builder learn the table's columns, so a table named "Customers" yields
                    // "SELECT * FROM Customers" as the schema source.
                    using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + Data.TableName, connection))
                    {
                        // Attaching the builder lets the adapter generate INSERT, UPDATE and
                        // DELETE statements from that schema; generating UPDATE and DELETE
                        // requires the selected table to have a primary key or unique column.
                        using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
                        {
                            try
                            {
                                // The adapter sends one statement per changed row according to its
                                // RowState: Added becomes INSERT, Modified becomes UPDATE, Deleted
                                // becomes DELETE, and Unchanged is skipped. With three modified
                                // rows and one deleted row, four statements run. Rows that were
                                // saved have their changes accepted, so a repeat call does not
                                // send them again.
                                da.Update(Data);
                                result = true;
                            }
                            catch (Exception ex)
                            {
                                // An Update failure lands here and result stays false. Rows sent
                                // before the failing one are not rolled back by this method,
                                // because no transaction is opened here.
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                            }
                            
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches exceptions thrown inside this try block but outside the inner one,
                    // such as while creating the adapter or builder.
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK);
                }
                finally
                {
                    // Closes the connection however the try block ends, so the next method's
                    // TryOpen starts from a closed connection.
                    CloseConnection();
                }
            }

            return result;
        }

        #endregion

        #region UpdateFFLInfo

        /// <summary>
        /// Overwrites the seven text columns of the FFLInfo row whose id equals id, in the database
        /// named by the database argument.
        /// </summary>
        public bool UpdateFFLInfo(string Hours, string Fax, string Hand, string Long, string NICS, string Other, string Web, int id, string database)
        {
            bool result = false;

            if (TryOpen())
            {
                // The database name cannot be a parameter, so it is spliced into a bracketed
                // identifier. Doubling each "]" keeps a name such as a]b inside one identifier as
                // [a]]b]. The column values travel as parameters.
                string cmdString = "UPDATE [" + database?.Replace("]", "]]") + "].[dbo].[FFLInfo] SET [Hours] = @Hours, [Fax] = @Fax, [Hand] = @Hand, [Long] = @Long, [NICS] = @NICS, [Other] = @Other, [Web] = @Web WHERE id=@id";

                try
                {
                    SqlCommand cmd = new SqlCommand(cmdString, connection);
                    // SqlClient binds parameters by name, so the order of these Add calls does not
                    // have to follow the SET clause.
                    SqlParameter s = cmd.Parameters.Add("@id", id);
                    cmd.Parameters.Add("@Hours", Hours);
                    SqlParameter s1 = cmd.Parameters.Add("@Fax", Fax);
                    SqlParameter s2 = cmd.Parameters.Add("@Hand", Hand);
                    SqlParameter s3 = cmd.Parameters.Add("@Long", Long);
                    SqlParameter s4 = cmd.Parameters.Add("@NICS", NICS);
                    cmd.Parameters.Add("@Other", Other);
                    cmd.Parameters.Add("@Web", Web);

                    int x = cmd.ExecuteNonQuery();

                    // result depends only on the statement running without an exception, so an id
                    // that matches no row still returns true.
                    result = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return result;
        }
        #endregion

        #region Update4473Data
        /// <summary>
        /// Overwrites 27 text columns, plus the event id and the id of the updating user, on every
        /// FourSeventy3 row whose LastID equals LastID. The table is not qualified with a database
        /// name, so it resolves in the connection's current database.
        /// </summary>
        public bool Update4473Data(int LastID, string _18_Type_of_firearm_handgun,string _18_Type_of_firearm_long_gun,string _18_Type_of_firearm_other_firearm,string _19_Name_of_event,string _19_City_state,string _20a_Identification_issuing_authority,string _20a_Identification_type_of_identification,string _20a_Identification_number_on_identification,string _20a_Identification_expiration_date_of_identification_month,string _20a_Identification_expiration_date_of_identification_day,string _20a_Identification_expiration_date_of_identification_year,string _20b_Alternate_documentation,string _20c_All_aliens_types_of_document,string _22,string _23_No_nics_check,string _23_Issuing_state_and_permit_type,string _23_Date_of_issuance,string _23_Expiration_date,string _23_Permit_number,string _30a_Total_number_of_firearms,string _30b_yes,string _30b_no,string _30c_For_use_by_ffl,string _31_Trade_corporate_name_and_address_of_transferor,string _32_Federal_firearms_license_number,string _33_Transferors_sellers_name,string _35_Transferors_sellers_title,int _19_Event_id,int user_id)
        {
            bool result = false;

            if (TryOpen())
            {
                // Each column is set from a parameter of the same name prefixed with "@". The last
                // assignment stores user_id in [_4473_UpdatedByUserID].
                string cmdString = "UPDATE FourSeventy3 SET [18_Type_of_firearm_handgun] = @18_Type_of_firearm_handgun, [18_Type_of_firearm_long_gun] = @18_Type_of_firearm_long_gun, [18_Type_of_firearm_other_firearm] = @18_Type_of_firearm_other_firearm, [19_Name_of_event] = @19_Name_of_event, [19_City_state] = @19_City_state, [20a_Identification_issuing_authority] = @20a_Identification_issuing_authority, [20a_Identification_type_of_identification] = @20a_Identification_type_of_identification, [20a_Identification_number_on_identification] = @20a_Identification_number_on_identification, [20a_Identification_expiration_date_of_identification_month] = @20a_Identification_expiration_date_of_identification_month, [20a_Identification_expiration_date_of_identification_day] = @20a_Identification_expiration_date_of_identification_day, [20a_Identification_expiration_date_of_identification_year] = @20a_Identification_expiration_date_of_identification_year, [20b_Alternate_documentation] = @20b_Alternate_documentation, [20c_All_aliens_types_of_document] = @20c_All_aliens_types_of_document, [22] = @22, [23_No_nics_check] = @23_No_nics_check, [23_Issuing_state_and_permit_type] = @23_Issuing_state_and_permit_type, [23_Date_of_issuance] = @23_Date_of_issuance, [23_Expiration_date] = @23_Expiration_date, [23_Permit_number] = @23_Permit_number, [30a_Total_number_of_firearms] = @30a_Total_number_of_firearms, [30b_yes] = @30b_yes, [30b_no] = @30b_no, [30c_For_use_by_ffl] = @30c_For_use_by_ffl, [31_Trade_corporate_name_and_address_of_transferor] = @31_Trade_corporate_name_and_address_of_transferor, [32_Federal_firearms_license_number] = @32_Federal_firearms_license_number, [33_Transferors_sellers_name] = @33_Transferors_sellers_name, [35_Transferors_sellers_title] = @35_Transferors_sellers_title,[19_Event_id] = @19_Event_id, [_4473_UpdatedByUserID] = @_4473_UpdatedByUserID  WHERE LastID = @LastID";

                try
                {
                    SqlCommand cmd = new SqlCommand(cmdString, connection);
                    // The Add order differs from the SET order, for example @19_Event_id is added
                    // early but assigned last. This works because binding is by name. Each
                    // placeholder in cmdString needs a matching Add, or ExecuteNonQuery throws and
                    // the catch below reports it.
                    SqlParameter s = cmd.Parameters.Add("@LastID", LastID);
                    SqlParameter s1 = cmd.Parameters.Add("@18_Type_of_firearm_handgun", _18_Type_of_firearm_handgun);
                    cmd.Parameters.Add("@18_Type_of_firearm_long_gun", _18_Type_of_firearm_long_gun);
                    SqlParameter s2 = cmd.Parameters.Add("@18_Type_of_firearm_other_firearm", _18_Type_of_firearm_other_firearm);
                    SqlParameter s3 = cmd.Parameters.Add("@19_Name_of_event", _19_Name_of_event);
                    SqlParameter s4 = cmd.Parameters.Add("@19_City_state", _19_City_state);
                    cmd.Parameters.Add("@19_Event_id", _19_Event_id);
                    cmd.Parameters.Add("@20a_Identification_issuing_authority", _20a_Identification_issuing_authority);
                    SqlParameter s5 = cmd.Parameters.Add("@20a_Identification_type_of_identification", _20a_Identification_type_of_identification);
                    SqlParameter s6 = cmd.Parameters.Add("@20a_Identification_number_on_identification", _20a_Identification_number_on_identification);
                    SqlParameter s7 = cmd.Parameters.Add("@20a_Identification_expiration_date_of_identification_month", _20a_Identification_expiration_date_of_identification_month);
                    SqlParameter s8 = cmd.Parameters.Add("@20a_Identification_expiration_date_of_identification_day", _20a_Identification_expiration_date_of_identification_day);
                    SqlParameter s9 = cmd.Parameters.Add("@20a_Identification_expiration_date_of_identification_year", _20a_Identification_expiration_date_of_identification_year);
                    cmd.Parameters.Add("@20b_Alternate_documentation", _20b_Alternate_documentation);
                    SqlParameter s10 = cmd.Parameters.Add("@20c_All_aliens_types_of_document", _20c_All_aliens_types_of_document);
                    SqlParameter s11 = cmd.Parameters.Add("@22", _22);
                    SqlParameter s12 = cmd.Parameters.Add("@23_No_nics_check", _23_No_nics_check);
                    cmd.Parameters.Add("@23_Issuing_state_and_permit_type", _23_Issuing_state_and_permit_type);
                    SqlParameter s13 = cmd.Parameters.Add("@23_Date_of_issuance", _23_Date_of_issuance);
                    SqlParameter s14 = cmd.Parameters.Add("@23_Expiration_date", _23_Expiration_date);
                    cmd.Parameters.Add("@23_Permit_number", _23_Permit_number);
                    cmd.Parameters.Add("@30a_Total_number_of_firearms", _30a_Total_number_of_firearms);
                    cmd.Parameters.Add("@30b_yes", _30b_yes);
                    cmd.Parameters.Add("@30b_no", _30b_no);
                    SqlParameter s15 = cmd.Parameters.Add("@30c_For_use_by_ffl", _30c_For_use_by_ffl);
                    SqlParameter s16 = cmd.Parameters.Add("@31_Trade_corporate_name_and_address_of_transferor", _31_Trade_corporate_name_and_address_of_transferor);
                    cmd.Parameters.Add("@32_Federal_firearms_license_number", _32_Federal_firearms_license_number);
                    SqlParameter s17 = cmd.Parameters.Add("@33_Transferors_sellers_name", _33_Transferors_sellers_name);
                    SqlParameter s18 = cmd.Parameters.Add("@35_Transferors_sellers_title", _35_Transferors_sellers_title);
                    // Supplies the user id that the SET clause writes as the row's last updater.
                    cmd.Parameters.Add("@_4473_UpdatedByUserID", user_id);

                    int x = cmd.ExecuteNonQuery();

                    // As in UpdateFFLInfo, true means the statement ran. Zero matching LastID rows
                    // still gives true, and several matching rows are all overwritten with the
                    // same values.
                    result = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                }
                finally
                {
                    // Releases the connection on both the success and the exception path before
                    // the method returns.
                    CloseConnection();
                }
            }

            return result;

        }
        #endregion
        #endregion
    }
}
