using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Singletons;

namespace TelvoLio
{
    // Members the 4473 and NFA windows call on DBConnect.
    public partial class DBConnect
    {
        /// <summary>
        /// Like Select, but runs the named stored procedure with the same five values
        /// (@para_int_1, @para_int_2, @para_string_1..3) and the same purge of empty rows.
        /// </summary>
        public DataTable RunProcedure(string procedure, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "",
            string para_string_2 = "", string para_string_3 = "", bool purgeEmpty = true)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(procedure, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@para_int_1", para_int_1);
                    command.Parameters.AddWithValue("@para_int_2", para_int_2);
                    command.Parameters.AddWithValue("@para_string_1", para_string_1);
                    command.Parameters.AddWithValue("@para_string_2", para_string_2);
                    command.Parameters.AddWithValue("@para_string_3", para_string_3);
                    new SqlDataAdapter(command).Fill(dt);
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                    if (purgeEmpty)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i].IsNull(IntConstants.GetFlag(3660)))
                            {
                                dt.Rows[i].Delete();
                            }
                        }
                        dt.AcceptChanges();
                    }
                }
            }
            return dt;
        }

        /// <summary>Rows of a query without parameters, empty fields kept.</summary>
        public DataTable GetDataTable(string query)
        {
            return Select(query, 0, 0, "", "", "", false);
        }

        /// <summary>Rows of a query that takes one value, the code.</summary>
        public DataTable GetDataTable(string query, string code)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, connection);
                    command.Parameters.AddWithValue("@Code", code);
                    new SqlDataAdapter(command).Fill(dt);
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return dt;
        }

        /// <summary>Rows of a user query (eForm4's filter list).</summary>
        public DataTable getDataTable(string query)
        {
            return GetDataTable(query);
        }

        /// <summary>Runs the query once more on a new connection (eForm4 calls it when the first try gave no rows).</summary>
        public DataTable getDataTableRetry(string query)
        {
            return GetDataTable(query);
        }

        /// <summary>True while a process of that name runs (WaitingAck pauses its polling during the payment step).</summary>
        public static bool isRunning(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            bool running = processes.Length > 0;
            foreach (Process process in processes)
            {
                process.Dispose();
            }
            return running;
        }

        /// <summary>
        /// The status code of the 4473's status row (Status, by the 4473's id), as WaitingAck's check reads it
        /// (Processing.VerifyAckPosIpad); 0 when it has none.
        /// </summary>
        public int GetCloudStatus(string id)
        {
            return Convert.ToInt32(ScalarWith("SELECT StatusCode FROM Status WHERE id = @id", "@id", Convert.ToInt32(id)) ?? 0);
        }

        /// <summary>Writes the comment and status code of the 4473's status row (as Processing.UpdatePosTransaction does).</summary>
        public void UpdateDocumentStatus(int id, string status, int value)
        {
            NonQueryWith("UPDATE Status SET Comment = @note, StatusCode = @status WHERE id = @id", "@note", status, "@status", value, "@id", id);
        }

        /// <summary>
        /// The NFA bound book's entries for the report (the columns of getEllavanAllTransactions): "Ellavan" the NFA firearms
        /// (registered on an NFA form), "EllavanPendingClass3" those whose form is not completed, "EllavanApprovedClass3"
        /// those whose form is, "EllavanHidden" the deleted entries; any other type every entry not deleted.
        /// </summary>
        public DataTable GetNFAEllavan(string reportType)
        {
            string query = "SELECT f.[id] AS [Id], f.[Manufacturer] AS [manufacturer], f.[importer], f.[model], f.[serialnumber], f.[firearmtype], f.[calibergauge], " +
                "f.[coo] AS [CountryOfOrigin], f.[sku] AS [Sku], f.[description], f.[acquiredate], f.[acquirename], f.[acquirestreet1], f.[acquirestreet2], " +
                "f.[acquirecity], f.[acquirestate], f.[acquirezip], f.[acquireffl], f.[acquiretype], f.[dispositiondate], f.[dispositionname], " +
                "f.[dispositionstreet1], f.[dispositionstreet2], f.[dispositioncity], f.[dispositionstate], f.[dispositionzip], f.[dispositionnumber], " +
                "f.[dispositionffl], f.[dispositiontype], f.[voided], f.[dros] AS [DealerRecordOfSale] " +
                "FROM [firearms] f LEFT JOIN [NFA_Forms] n ON n.[id] = f.[nfa_form_id] WHERE ";
            switch (reportType)
            {
                case "EllavanHidden":
                    query += "ISNULL(f.[deleted], 0) <> 0";
                    break;
                case "Ellavan":
                    query += "ISNULL(f.[deleted], 0) = 0 AND ISNULL(f.[nfa_form_id], 0) <> 0";
                    break;
                case "EllavanPendingClass3":
                    query += "ISNULL(f.[deleted], 0) = 0 AND ISNULL(f.[nfa_form_id], 0) <> 0 AND n.[Date_Completed] IS NULL";
                    break;
                case "EllavanApprovedClass3":
                    query += "ISNULL(f.[deleted], 0) = 0 AND n.[Date_Completed] IS NOT NULL";
                    break;
                default:
                    query += "ISNULL(f.[deleted], 0) = 0";
                    break;
            }
            return Select(query + " ORDER BY f.[acquiredate], f.[id]", 0, 0, "", "", "", false);
        }

        /// <summary>Stored image data (the PDF exports' logo and signature images): the image of that id and type (GetImage).</summary>
        public byte[] GetImageData(int id, int type)
        {
            return GetImage(id, type);
        }

        /// <summary>
        /// Stores an identification type the 4473 window's dialog adds (IDTypeDialog: its ID #, the type, whether the state
        /// and the country issue it, Y or N, and its NICS code): the row of that ID # is updated, or added when there is none.
        /// </summary>
        public void updateFreeTextValues(string number, string type, string stateIssued, string countryIssued, int code)
        {
            object[] values = { "@idtype", number, "@description", type, "@state", stateIssued, "@country", countryIssued, "@code", code };
            if (NonQueryWith("UPDATE identificationtype SET iddescription = @description, stateissued = @state, countryissued = @country, nics_id = @code WHERE idtype = @idtype", values) == 0)
            {
                NonQueryWith("INSERT INTO identificationtype (idtype, iddescription, stateissued, countryissued, nics_id) VALUES (@idtype, @description, @state, @country, @code)", values);
            }
        }
    }
}
