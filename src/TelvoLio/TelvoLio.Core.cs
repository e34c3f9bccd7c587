/*
 * Records dispositions for the rows linked to a _4473ID, in two overloads. Both open the shared
 * connection with TryOpen, fetch the disposition rows by running a stored procedure with that
 * _4473ID, and close the connection in a finally block. The first overload writes each fetched row
 * back through a per-row line-item procedure, using buyer details from the first row of buyerInfo.
 * The second fills the fetched rows in memory and passes the whole table to
 * UpdateDispositionTransaction. When DatabaseName equals "ConsolidatedFFL", both use different
 * procedure names and run extra per-row steps; failures are logged through ErrorLog and reported
 * as a false return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TelvoLio.Classes;
using System.ComponentModel.DataAnnotations;
using System.Web;
using TelvoLio.Utility;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        #region Disposition

        /// <summary>
        /// The return reflects only the last fetched row: it stays false if the open fails or no
        /// rows come back. Every row takes its license, type, address, operator and user values
        /// from row zero of buyerInfo. buyerInfo therefore needs at least one row with those
        /// columns, or each row's write throws and is logged.
        /// </summary>
        public bool DisposeFirearms(string disDate, string disName, string disNumber, DataTable buyerInfo, int _4473ID)
        {
            bool flag = false;
            string commandText = string.Empty;
            string empty = string.Empty;
            string str4 = string.Empty;

            // The fetch procedure and the per-row write procedure (chosen further down) both
            // depend on DatabaseName, so the two must stay in step.
            if (DatabaseName == "ConsolidatedFFL")
            {
                commandText = "tsp_InsertDisposition_ver2_5";
            }
            else
            {
                commandText = "tsp_InsertDisposition";
            }

            DataTable table = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    // The procedure name runs as a stored procedure with the parameter passed to it.
                    adapter.SelectCommand = new SqlCommand(commandText, connection);
                    adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                    SqlParameter parameter = adapter.SelectCommand.Parameters.AddWithValue("_4473ID", _4473ID);
                    adapter.Fill(table);
                    if (DatabaseName == "ConsolidatedFFL")
                    {
                        empty = "tsp_InsertDisposition_ver2_9";
                    }
                    else
                    {
                        empty = "tsp_InsertDispositionLineItem";
                    }

                    int num2 = 0;
                    // Each row is tried on its own. A failing row is logged and sets flag to
                    // false, but the loop goes on, and a later row that succeeds sets it back to
                    // true.
                    while (num2 < table.Rows.Count)
                    {
                        try
                        {
                            SqlCommand command = new SqlCommand(empty, connection);
                            command.CommandType = CommandType.StoredProcedure;
                            SqlParameter parameter2 = command.Parameters.Add(new SqlParameter("@DisDate", SqlDbType.DateTime));
                            // Convert.ToDateTime throws on text it can't parse, which fails every
                            // row the same way.
                            command.Parameters["@DisDate"].Value = Convert.ToDateTime(disDate);
                            SqlParameter parameter3 = command.Parameters.AddWithValue("@DisName", disName);
                            SqlParameter parameter4 = command.Parameters.AddWithValue("@DisLicense", buyerInfo.Rows[0]["LicenseNumber"].ToString());
                            command.Parameters.AddWithValue("@DisType", buyerInfo.Rows[0]["ImportType"].ToString());
                            SqlParameter parameter5 = command.Parameters.AddWithValue("@DisLicStreet1", buyerInfo.Rows[0]["Address1"].ToString());
                            SqlParameter parameter6 = command.Parameters.AddWithValue("@DisLicStreet2", buyerInfo.Rows[0]["Address2"].ToString());
                            command.Parameters.AddWithValue("@DisFirearm", disNumber);
                            command.Parameters.AddWithValue("@DispositionStatusID", Status.DispositionComplete);
                            SqlParameter parameter10 = command.Parameters.AddWithValue("@DisUserID", Convert.ToInt32(buyerInfo.Rows[0]["OperatorID"]));
                            // An empty UserID falls back to "0" so that Convert.ToInt32 does not
                            // throw. OperatorID has no such fallback, so an empty value there
                            // fails the row.
                            string userID = !string.IsNullOrEmpty(buyerInfo.Rows[0]["UserID"].ToString()) ? buyerInfo.Rows[0]["UserID"].ToString() : "0";
                            command.Parameters.AddWithValue("UserID", Convert.ToInt32(userID));
                            command.Parameters.AddWithValue("@DispositionID", Convert.ToInt32(table.Rows[num2]["DispositionID"]));
                            if (DatabaseName == "ConsolidatedFFL")
                            {
                                // Only the ConsolidatedFFL write procedure receives FireArmsID,
                                // which it takes from the fetched row.
                                command.Parameters.AddWithValue("FireArmsID", Convert.ToInt32(table.Rows[num2]["FireArmsID"]));
                            }

                            int num3 = command.ExecuteNonQuery();
                            if (DatabaseName == "ConsolidatedFFL")
                            {
                                str4 = "tsp_TransitDispositionReset_ver2_9";
                                try
                                {
                                    // The reset reuses the same command and all its parameters,
                                    // changing only the procedure name. Its failure is swallowed,
                                    // so the row still counts as written.
                                    command.CommandText = str4;
                                    command.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                            }

                            flag = true;
                        }
                        catch (Exception exception)
                        {
                            ErrorLog.WriteError(exception.ToString(), "DBConnect", 0);
                            flag = false;
                        }
                        num2++;
                    }
                }
                catch (Exception exception2)
                {
                    ErrorLog.WriteError(exception2.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns true when UpdateDispositionTransaction reports a count above zero. Each fetched
        /// row is overwritten in memory with the given disposition and address values and the user,
        /// and then all rows are saved in one call.
        /// </summary>
        public bool DisposeFirearms(string disDate, string disName, string disNumber, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int user, int _4473ID)
        {
            bool flag = false;
            string commandText = "tsp_InsertDisposition";
            DataTable dataTable = new DataTable();

            // OperatorID is added before Fill, so the table has that column even if the procedure
            // result lacks it; Fill adds the result's columns alongside it.
            dataTable.Columns.Add("OperatorID");
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand(commandText, connection);
                    dataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                    SqlParameter parameter = dataAdapter.SelectCommand.Parameters.AddWithValue("_4473ID", _4473ID);
                    dataAdapter.Fill(dataTable);

                    int num = 0;

                    while (num < dataTable.Rows.Count)
                    {
                        try
                        {
                            // The GetCFLAFLNumber call and the transfer insert run before the row
                            // is filled. Their exceptions are discarded, so the row is still
                            // filled and saved.
                            GetCFLAFLNumber("Disposition", Convert.ToInt32(dataTable.Rows[num]["_4473ID"]), "", false);
                        }
                        catch
                        {
                        }

                        if (DatabaseName == "ConsolidatedFFL")
                        {
                            try
                            {
                                InsertTransferWhoseFirearms_ver2_9(Convert.ToInt32(dataTable.Rows[num]["_4473ID"]), disDate);
                            }
                            catch
                            {
                            }
                        }

                        DataRow dataRow = dataTable.Rows[num];
                        DateTime disposedOn = Convert.ToDateTime(disDate);
                        // The date is stored as text in MM/dd/yyyy form, with month and day
                        // zero-padded. Each assigned column must exist in the fetched result.
                        dataRow["DisDate"] = disposedOn.ToString("MM/dd/yyyy");
                        dataRow["DisName"] = disName;
                        dataRow["DisLicStreet1"] = disStreet1;
                        dataRow["DisLicStreet2"] = disStreet2;
                        dataRow["DisLicCity"] = disCity;
                        dataRow["DisLicState"] = disState;
                        dataRow["DisLicZip"] = disZip;
                        dataRow["DisFirearm"] = disNumber;
                        // Here DisType receives the completion status, while the other overload
                        // sends that status as DispositionStatusID and takes DisType from
                        // ImportType.
                        dataRow["DisType"] = Status.DispositionComplete;
                        dataRow["UserID"] = user;

                        if (DatabaseName == "ConsolidatedFFL")
                        {
                            // The lookup key is the row's DispositionID.
                            dataRow["FireArmsID"] = GetColumnValue("Dispositions", "FireArmsID", "DispositionID", Convert.ToInt32(dataTable.Rows[num]["DispositionID"]), 0, "", "");
                        }

                        num += 1;
                    }

                    // Only SqlException is caught and logged. Any other exception, such as
                    // assigning to a column the result lacks, propagates after finally closes the
                    // connection.
                    flag = Convert.ToInt32(UpdateDispositionTransaction(dataTable, false)) > 0;
                }
                catch (SqlException exception)
                {
                    ErrorLog.WriteError(exception.ToString(), "DBConnect", 0);
                }
                finally
                {
                    CloseConnection();
                }
            }
            return flag;
        }
        #endregion
    }
}
