/*
 * Reads and writes NFA form records, their attachments, vendor details and firearm links in SQL
 * Server for the DBConnect class. Each method opens the instance's connection with TryOpen, runs a
 * parameterized SqlCommand on the shared connection field, and closes it again with
 * CloseConnection in a finally block, so callers never manage the connection themselves. The bool
 * methods return true only when the statement affected or counted at least one row. On failure
 * they return false, and some of them log first. The void methods log an exception and stop at the
 * first failing row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TelvoLio.Core;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Inserts one Forms_NFA row from the caller's DataRow. The row must carry every column
        /// read below, or the indexer throws and the method returns false without logging.
        /// </summary>
        public bool InsertNFAForm(DataRow row)
        {
            bool result = false;
            // The two string parts join as ")VALUES" with no space, which SQL Server still parses
            // because the parenthesis ends the column list. Placeholders match the column list by
            // position, so @date_sent fills date_submitted and @address1 fills street1.
            string query = "INSERT INTO Forms_NFA (date_submitted, date_postage, type, caliber, make, model, serial_number, trust_name, receiver_name, company, street1, street2, city, state, postal_code, inperson, selling, trust, ach_variance, status, date_completed, demo, Customer_ID, amount, FirearmID, underscored, address_id, attachment_1)"
                + "VALUES (@date_sent, @date_postage, @type, @caliber, @make, @model, @serial_number, @trust_name, @receiver_name, @company, @address1, @address2, @city, @state, @postal_code, @inperson, @selling, @trust, @ach_variance, @status, @date_completed, @demo, @customer_id, @amount, @itemId, @underscored, @address_id, @attachment_1)";

            // If the connection cannot be opened, no command runs and the method returns false.
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    // AddWithValue takes its SQL type from the runtime type of each row value, and
                    // a DBNull value is sent as SQL NULL.
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@date_sent", row["date_sent"]);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("@date_postage", row["date_postage"]);
                    SqlParameter p3 = cmd.Parameters.AddWithValue("@type", row["type"]);
                    SqlParameter p4 = cmd.Parameters.AddWithValue("@caliber", row["caliber"]);
                    SqlParameter p5 = cmd.Parameters.AddWithValue("@make", row["make"]);
                    SqlParameter p6 = cmd.Parameters.AddWithValue("@model", row["model"]);
                    SqlParameter p7 = cmd.Parameters.AddWithValue("@serial_number", row["serial_number"]);
                    SqlParameter p8 = cmd.Parameters.AddWithValue("@trust_name", row["trust_name"]);
                    SqlParameter p9 = cmd.Parameters.AddWithValue("@receiver_name", row["receiver_name"]);
                    SqlParameter p10 = cmd.Parameters.AddWithValue("@company", row["company"]);
                    SqlParameter p11 = cmd.Parameters.AddWithValue("@status", row["status"]);

                    cmd.Parameters.AddWithValue("@date_completed", row["date_completed"]);
                    cmd.Parameters.AddWithValue("@address1", row["address1"]);
                    cmd.Parameters.AddWithValue("@address2", row["address2"]);
                    cmd.Parameters.AddWithValue("@city", row["city"]);
                    cmd.Parameters.AddWithValue("@state", row["state"]);
                    cmd.Parameters.AddWithValue("@postal_code", row["postal_code"]);

                    // The row column is "in_person" while the placeholder is "@inperson". Renaming
                    // either side must keep this mapping. The same goes for row "itemId", which
                    // feeds FirearmID.
                    cmd.Parameters.AddWithValue("@inperson", row["in_person"]);
                    cmd.Parameters.AddWithValue("@selling", row["selling"]);
                    cmd.Parameters.AddWithValue("@trust", row["trust"]);
                    cmd.Parameters.AddWithValue("@ach_variance", row["ach_variance"]);
                    cmd.Parameters.AddWithValue("@demo", row["demo"]);
                    cmd.Parameters.AddWithValue("@customer_id", row["customer_id"]);
                    cmd.Parameters.AddWithValue("@amount", row["amount"]);
                    cmd.Parameters.AddWithValue("@itemId", row["itemId"]);
                    cmd.Parameters.AddWithValue("@underscored", row["underscored"]);

                    // This writes back into the caller's row. After a call with a null address_id,
                    // the row holds 0 instead of DBNull, and address_id 0 is what gets stored.
                    if (row.IsNull("address_id"))
                        row["address_id"] = 0;

                    cmd.Parameters.AddWithValue("@address_id", row["address_id"]);

                    cmd.Parameters.AddWithValue("@attachment_1", row["attachment_1"]);

                    // A single-row insert normally reports 1 affected row, which turns result
                    // true. A reported 0 leaves it false.
                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch
                { }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Stores the four attachment file values for an existing form. The row's "form_id" fills
        /// the Form_nfaID column, and any missing row column makes the call return false.
        /// </summary>
        public bool InsertNFAFormAttachment(DataRow row)
        {
            bool result = false;
            string query = "INSERT INTO Forms_NFA_Attachments "
            + "(Form_nfaID, tax_transfer_stamp_file, trust_corp_certificate_file, dd105_print_out_for_transfers_file, background_approval_from_agent_file)  "
            + "VALUES (@form_id, @tax_transfer_stamp_file, @trust_corp_certificate_file, @dd105_print_out_for_transfers_file, @background_approval_from_agent_file)";

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@form_id", row["form_id"]);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("@tax_transfer_stamp_file", row["tax_transfer_stamp_file"]);
                    SqlParameter p3 = cmd.Parameters.AddWithValue("@trust_corp_certificate_file", row["trust_corp_certificate_file"]);
                    SqlParameter p4 = cmd.Parameters.AddWithValue("@dd105_print_out_for_transfers_file", row["dd105_print_out_for_transfers_file"]);
                    cmd.Parameters.AddWithValue("@background_approval_from_agent_file", row["background_approval_from_agent_file"]);

                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch
                { }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// The OR means a match on either value counts. For example, a matching Customer_ID with an
        /// unknown SKU gives count 1 and returns true. A failed query also returns false, which
        /// looks the same as "not found".
        /// </summary>
        public bool NFAInfoExists(string id, string sku)
        {
            string query = "Select count(*) from Firearms_NFA_Vendors where (Customer_ID = @Customer_ID or SKU = @SKU)";
            bool result = false;

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@Customer_ID", id);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("@SKU", sku);

                    // COUNT(*) comes back from SQL Server as a boxed int, which is why the direct
                    // (int) unboxing cast works here.
                    if ((int)cmd.ExecuteScalar() > 0)
                        result = true;
                }
                catch
                {
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets TIN from the ein argument and Structure for every vendor row with this Customer_ID.
        /// It returns false when no row has that id, so nothing was updated.
        /// </summary>
        public bool UpdateNFAVendorInfo(int id, string ein, string structure)
        {
            bool result = false;
            string query = "UPDATE Firearms_NFA_Vendors set TIN = @TIN, Structure = @Structure where Customer_ID = @Customer_ID";

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    SqlParameter p1 = cmd.Parameters.AddWithValue("@Customer_ID", id);
                    SqlParameter p2 = cmd.Parameters.AddWithValue("@TIN", ein);
                    SqlParameter p3 = cmd.Parameters.AddWithValue("@Structure", structure);
                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch
                {
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Stamps date_completed with the database server's clock through getdate(), not the
        /// application's clock, and leaves status unchanged.
        /// </summary>
        public bool UpdateNFAForm(int LastID)
        {
            bool result = false;
            string query = "UPDATE forms_nfa set date_completed=getdate() where formid=@ID";

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@ID", LastID);

                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch (Exception ex)
                {
                    // Unlike the insert methods, these update overloads log the full exception
                    // text before returning false.
                    Tools.LogToFileWithMethodName(ex.ToString(), "DBConnect.cs");
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Same as the one-argument overload, but also writes the given status in the same
        /// statement. Both columns change together or not at all.
        /// </summary>
        public bool UpdateNFAForm(int LastID, int status)
        {
            bool result = false;
            string query = "UPDATE forms_nfa set date_completed=getdate(), status=@Status where formid=@ID";

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@ID", LastID);
                    cmd.Parameters.AddWithValue("@Status", status);

                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch (Exception ex)
                {
                    Tools.LogToFileWithMethodName(ex.ToString(), "DBConnect.cs");
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the caller's date_completed instead of server time, so a past or future completion
        /// date can be recorded alongside the status.
        /// </summary>
        public bool UpdateNFAForm(int LastID, int status, DateTime date_completed)
        {
            bool result = false;
            string query = "UPDATE forms_nfa set status=@Status, date_completed = @dateCompleted where formid=@ID";

            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@ID", LastID);
                    cmd.Parameters.AddWithValue("@Status", status);
                    cmd.Parameters.AddWithValue("@dateCompleted", date_completed);

                    int iResult = cmd.ExecuteNonQuery();

                    if (iResult > 0)
                        result = true;
                }
                catch (Exception ex)
                {
                    Tools.LogToFileWithMethodName(ex.ToString(), "DBConnect.cs");
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }

            return result;
        }

        public void UpdateForm2Bit(DataTable inputDT)
        {
            string sql = "sp_Firearms_Form_2_Serial_Number";
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);

                    for (int i = 0; i < inputDT.Rows.Count; i++)
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@procedure", true);
                        // ToString turns any SerialNumber value into text before it is sent. The
                        // table must still contain a "SerialNumber" column, or the loop throws on
                        // its first row.
                        cmd.Parameters.AddWithValue("@serial", inputDT.Rows[i]["SerialNumber"].ToString());
                        int iResult1 = cmd.ExecuteNonQuery();
                        // Clearing is required because the same command object is reused. Without
                        // it, the second iteration would add a second @procedure and @serial, and
                        // the call would fail on duplicate parameter names.
                        cmd.Parameters.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Tools.LogToFileWithMethodName(ex.ToString(), "DBConnect.cs");
                    // The return still passes through finally, so the connection is closed on this
                    // path too.
                    return;
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Copies the ItemID and Customer_ID of each row from the table built by
        /// DataTableBuilder.GetLitsItems into firearms_nfa, one INSERT per row. With three rows in
        /// that table, three inserts run.
        /// </summary>
        public void InsertFirearms_NFA()
        {
            DataTable dt = DataTableBuilder.GetLitsItems();
            // "1=0" returns no rows, so Fill adds only the columns of firearms_nfa that dt lacks,
            // under the adapter's default schema handling, and leaves the existing rows in place.
            // The result is 0 rows filled.
            string sql = "SELECT * FROM firearms_nfa where 1=0";
            string selQuery2 = "INSERT INTO firearms_nfa (FirearmID, Customer_ID) VALUES(@ItemID, @Customer_ID)";
            if (TryOpen() == true)
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(sql, connection);
                    int result = adapter.Fill(dt);
                    // Fill leaves an already-open connection open, so disposing the adapter here
                    // does not close the connection the insert loop needs.
                    adapter.Dispose();

                    SqlCommand cmd = new SqlCommand(selQuery2, connection);

                    foreach (DataRow row in dt.Rows)
                    {
                        // Each row must have "ItemID" and "Customer_ID" columns. The first row
                        // without a value for them throws, and that stops the remaining inserts.
                        cmd.Parameters.AddWithValue("@ItemID", row["ItemID"]);
                        cmd.Parameters.AddWithValue("@Customer_ID", row["Customer_ID"]);
                        int iResult = cmd.ExecuteNonQuery();
                        // The command is reused for each row, so its parameters are cleared to
                        // avoid duplicate names on the next row.
                        cmd.Parameters.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Tools.LogToFileWithMethodName(ex.ToString(), "DBConnect.cs");
                    // Inserts that ran before the exception stay in the table, and finally still
                    // closes the connection after this return.
                    return;
                }
                finally
                {
                    bool bClosed = CloseConnection();
                }
            }
        }

    }
}
