using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Singletons;

namespace TelvoLio
{
    // Members the 4473 and NFA windows (015, 018) call on DBConnect.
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

        // The queries of the members below are not in the shipped files, and their callers do not show
        // which tables they read or write.

        public int GetCloudStatus(string id)
        {
            throw new NotSupportedException("DBConnect.GetCloudStatus: its query is not shipped");
        }

        public void UpdateDocumentStatus(int id, string status, int value)
        {
            throw new NotSupportedException("DBConnect.UpdateDocumentStatus: its query is not shipped");
        }

        public DataTable GetNFAEllavan(string reportType)
        {
            throw new NotSupportedException("DBConnect.GetNFAEllavan: its query is not shipped (" + reportType + ")");
        }

        /// <summary>Stored image data (the PDF exports' logo and signature images).</summary>
        public byte[] GetImageData(int id, int type)
        {
            throw new NotSupportedException("DBConnect.GetImageData: its query is not shipped");
        }

        public void updateFreeTextValues(string number, string type, string stateIssued, string countryIssued, int code)
        {
            throw new NotSupportedException("DBConnect.updateFreeTextValues: its query is not shipped");
        }
    }
}
