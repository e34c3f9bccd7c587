/*
 * Sends form values and related ID updates to SQL Server through the shared connection of
 * DBConnect. Every method follows one pattern: call TryOpen, build a SqlCommand on connection,
 * bind arguments with AddWithValue, run ExecuteNonQuery, and call CloseConnection in a finally
 * block so the close happens on both success and error. The form-data and count methods call
 * stored procedures by name, while the others run command text fetched from StringResources, with
 * several parameter names fetched the same way. Errors are shown in a modal message box, except in
 * Update4473Date, which discards them; the bool-returning methods then report false.
 */
using Singletons;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Sends every field of one form record, keyed by LastID, plus the event id and user_id, in
        /// a single stored procedure call. Returns true only when ExecuteNonQuery finishes without
        /// throwing. Returns false without contacting the server when TryOpen fails, or after
        /// showing the error box when the call throws. All form fields arrive as strings, so
        /// AddWithValue types them as nvarchar; LastID, _19_Event_id and user_id go as int.
        /// </summary>
        public bool Update4473Data(int LastID, string _18_Type_of_firearm_handgun, string _18_Type_of_firearm_long_gun, string _18_Type_of_firearm_other_firearm, string _19_Name_of_event, string _19_City_state, string _20a_Identification_issuing_authority, string _20a_Identification_type_of_identification, string _20a_Identification_number_on_identification, string _20a_Identification_expiration_date_of_identification_month, string _20a_Identification_expiration_date_of_identification_day, string _20a_Identification_expiration_date_of_identification_year, string _20b_Alternate_documentation, string _20c_All_aliens_types_of_document, string _22, string _23_No_nics_check, string _23_Issuing_state_and_permit_type, string _23_Date_of_issuance, string _23_Expiration_date, string _23_Permit_number, string _30a_Total_number_of_firearms, string _30b_yes, string _30b_no, string _30c_For_use_by_ffl, string _30_linenumbers, string _31_Trade_corporate_name_and_address_of_transferor, string _32, string _32_Federal_firearms_license_number, string _33_Transferors_sellers_name, string _35_Transferors_sellers_title, int _19_Event_id, int user_id)
        {
            bool result = false;
            if (TryOpen())
            {
                // A stored procedure name, run through CommandType.StoredProcedure below rather
                // than as SQL text.
                string cMDText = ".usp4473FormData";
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cMDText, connection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Stored procedure parameters are matched by name, not by the order they are
                    // added here, so each name must match a parameter of the procedure; a name the
                    // procedure lacks makes the call throw and the method return false.
                    sqlCommand.Parameters.AddWithValue("@ID", LastID);
                    // A null string leaves the parameter's Value null, which SqlClient treats as
                    // not supplied rather than as DBNull, so the procedure's default applies, or
                    // the call fails if there is none.
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue("@Type_of_firearm_handgun", _18_Type_of_firearm_handgun);
                    sqlCommand.Parameters.AddWithValue("@Type_of_firearm_long_gun", _18_Type_of_firearm_long_gun);
                    SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue("@Type_of_firearm_other_firearm", _18_Type_of_firearm_other_firearm);
                    sqlCommand.Parameters.AddWithValue("@Name_of_event", _19_Name_of_event);
                    SqlParameter sqlParameter3 = sqlCommand.Parameters.AddWithValue("@City_state", _19_City_state);
                    SqlParameter sqlParameter4 = sqlCommand.Parameters.AddWithValue("@Event_id", _19_Event_id);
                    sqlCommand.Parameters.AddWithValue("@Identification_issuing_authority", _20a_Identification_issuing_authority);
                    SqlParameter sqlParameter5 = sqlCommand.Parameters.AddWithValue("@Identification_type_of_identification", _20a_Identification_type_of_identification);
                    SqlParameter sqlParameter6 = sqlCommand.Parameters.AddWithValue("@Identification_number_on_identification", _20a_Identification_number_on_identification);
                    SqlParameter sqlParameter7 = sqlCommand.Parameters.AddWithValue("@Identification_expiration_date_of_identification_month", _20a_Identification_expiration_date_of_identification_month);
                    SqlParameter sqlParameter8 = sqlCommand.Parameters.AddWithValue("@Identification_expiration_date_of_identification_day", _20a_Identification_expiration_date_of_identification_day);
                    sqlCommand.Parameters.AddWithValue("@Identification_expiration_date_of_identification_year", _20a_Identification_expiration_date_of_identification_year);
                    SqlParameter sqlParameter9 = sqlCommand.Parameters.AddWithValue("@Alternate_documentation", _20b_Alternate_documentation);
                    SqlParameter sqlParameter10 = sqlCommand.Parameters.AddWithValue("@All_aliens_types_of_document", _20c_All_aliens_types_of_document);
                    SqlParameter sqlParameter11 = sqlCommand.Parameters.AddWithValue("@_22", _22);
                    SqlParameter sqlParameter12 = sqlCommand.Parameters.AddWithValue("@No_nics_check", _23_No_nics_check);
                    SqlParameter sqlParameter13 = sqlCommand.Parameters.AddWithValue("@Issuing_state_and_permit_type", _23_Issuing_state_and_permit_type);
                    SqlParameter sqlParameter14 = sqlCommand.Parameters.AddWithValue("@Date_of_issuance", _23_Date_of_issuance);
                    SqlParameter sqlParameter15 = sqlCommand.Parameters.AddWithValue("@Expiration_date", _23_Expiration_date);
                    sqlCommand.Parameters.AddWithValue("@Permit_number", _23_Permit_number);
                    sqlCommand.Parameters.AddWithValue("@Total_number_of_firearms", _30a_Total_number_of_firearms);
                    SqlParameter sqlParameter16 = sqlCommand.Parameters.AddWithValue("@yes", _30b_yes);
                    SqlParameter sqlParameter17 = sqlCommand.Parameters.AddWithValue("@no", _30b_no);
                    SqlParameter sqlParameter18 = sqlCommand.Parameters.AddWithValue("@For_use_by_ffl", _30c_For_use_by_ffl);
                    sqlCommand.Parameters.AddWithValue("@linenumbers", _30_linenumbers);
                    SqlParameter sqlParameter19 = sqlCommand.Parameters.AddWithValue("@Trade_corporate_name_and_address_of_transferor", _31_Trade_corporate_name_and_address_of_transferor);
                    sqlCommand.Parameters.AddWithValue("@_32", _32);
                    SqlParameter sqlParameter20 = sqlCommand.Parameters.AddWithValue("@Federal_firearms_license_number", _32_Federal_firearms_license_number);
                    SqlParameter sqlParameter21 = sqlCommand.Parameters.AddWithValue("@Transferors_sellers_name", _33_Transferors_sellers_name);
                    SqlParameter sqlParameter22 = sqlCommand.Parameters.AddWithValue("@Transferors_sellers_title", _35_Transferors_sellers_title);
                    SqlParameter sqlParameter23 = sqlCommand.Parameters.AddWithValue("@user_id", user_id);
                    // The row count is not checked, so an update that matches no row still yields
                    // true.
                    int num = sqlCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (System.Exception ex)
                {
                    // ex.ToString() includes the exception type, message and stack trace; Show is
                    // modal, so CloseConnection in the finally block runs only after the user
                    // dismisses the box.
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                }
                finally
                {
                    // Runs on success, on error and after the message box, so the connection is
                    // closed before the method returns.
                    bool flag = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Updates only the total-count field for record LastID through its own stored procedure,
        /// using the same open, run, close and error pattern as Update4473Data and returning true
        /// only when the call does not throw. The count is sent as a string, so "3" goes to the
        /// server as nvarchar and any conversion happens there.
        /// </summary>
        public bool Update4473Count(int LastID, string _30a_Total_number_of_firearms)
        {
            bool result = false;
            if (TryOpen())
            {
                string cMDText = ".usp4473Count";
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cMDText, connection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@ID", LastID);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue("@Total_number_of_firearms", _30a_Total_number_of_firearms);
                    sqlCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (System.Exception ex)
                {
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Stamps one of up to three date columns of record ID with the current local time.
        /// dateField is compared by exact, case-sensitive equality against three resource strings,
        /// and each match selects different command text; the first matching branch wins.
        /// </summary>
        public void Update4473Date(int ID, string dateField)
        {
            if (TryOpen())
            {
                string text = string.Empty;
                if (dateField == StringResources.GetString(75269))
                {
                    text = StringResources.GetString(75356);
                }
                else if (dateField == StringResources.GetString(75296))
                {
                    text = StringResources.GetString(75552);
                }
                else if (dateField == StringResources.GetString(75327))
                {
                    text = StringResources.GetString(75752);
                }
                // When dateField matches none of the three, text stays empty and ExecuteNonQuery
                // throws; the empty catch below discards that like any other error, so the method
                // does nothing and gives the caller no signal.
                try
                {
                    // No CommandType is set, so the chosen text runs as plain SQL text.
                    SqlCommand sqlCommand = new SqlCommand(text, connection);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue(StringResources.GetString(21192), ID);
                    // DateTime.Now is the machine's local time, taken when the command is built,
                    // and AddWithValue types it as datetime.
                    SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue("@Date", DateTime.Now);
                    sqlCommand.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Writes just the three firearm-type values for record LastID using command text from
        /// resources, run as SQL text. The ID parameter name is a literal while the other three
        /// names come from resources, so all four must match the placeholders in that text. Returns
        /// true only if the command completes without throwing.
        /// </summary>
        public bool Update4473FirearmTypes(int LastID, string handgun, string longgun, string otherfirearm)
        {
            bool result = false;
            if (TryOpen())
            {
                string cMDText = StringResources.GetString(75950);
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(cMDText, connection);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue("@ID", LastID);
                    SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue(StringResources.GetString(76512), handgun);
                    SqlParameter sqlParameter3 = sqlCommand.Parameters.AddWithValue(StringResources.GetString(76529), longgun);
                    sqlCommand.Parameters.AddWithValue(StringResources.GetString(76546), otherfirearm);
                    int num = sqlCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (System.Exception ex)
                {
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Binds _4473ID and _4473Num under resource-supplied parameter names and runs command text
        /// from resources; errors are shown in the message box, and the caller gets no result
        /// either way.
        /// </summary>
        public void Update4473ID(int _4473Num, int _4473ID)
        {
            // The text is fetched before TryOpen, so the lookup happens even when the connection
            // cannot be opened.
            string text = StringResources.GetString(76573);
            if (TryOpen())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, connection);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue(StringResources.GetString(62956), _4473ID);
                    SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue(StringResources.GetString(76771), _4473Num);
                    int num = sqlCommand.ExecuteNonQuery();
                    // Returning from inside try still runs the finally block, so CloseConnection
                    // runs on both exit paths.
                    return;
                }
                catch (System.Exception ex)
                {
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                    return;
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs command text from resources with tempid as its only parameter. The two-argument
        /// overload below uses the same parameter name for tempid but adds an id and uses different
        /// command text.
        /// </summary>
        public void UpdateFirearmsTempID(int tempid)
        {
            string text = StringResources.GetString(76786);
            if (TryOpen())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, connection);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue(StringResources.GetString(22237), tempid);
                    int num = sqlCommand.ExecuteNonQuery();
                    return;
                }
                catch (System.Exception ex)
                {
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                    return;
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Like the one-argument overload but also binds id, so the command text can address a
        /// specific row; overload resolution picks this version whenever two ints are passed.
        /// </summary>
        public void UpdateFirearmsTempID(int id, int tempid)
        {
            string text = StringResources.GetString(76916);
            if (TryOpen())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, connection);
                    SqlParameter sqlParameter = sqlCommand.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    SqlParameter sqlParameter2 = sqlCommand.Parameters.AddWithValue(StringResources.GetString(22237), tempid);
                    int num = sqlCommand.ExecuteNonQuery();
                    return;
                }
                catch (System.Exception ex)
                {
                    System.Exception ex2 = ex;
                    MessageBox.Show(ex2.ToString(), StringResources.GetString(12358), MessageBoxButtons.OK);
                    return;
                }
                finally
                {
                    bool flag = CloseConnection();
                }
            }
        }
    }
}
