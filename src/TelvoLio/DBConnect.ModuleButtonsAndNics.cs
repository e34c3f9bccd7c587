/*
 * Reads module buttons, module ids, license rows, firearm acquisition rows and boolean settings
 * from SQL Server for DBConnect. Every method follows one pattern: it calls TryOpen on the shared
 * connection, runs one query or stored procedure, and builds the result. Any exception is shown in
 * a "Database Error" box, and CloseConnection runs in finally whether the query succeeds or fails.
 * When TryOpen fails or the query throws, callers get the default: empty lists or tables, module
 * id 0, or false.
 */
namespace TelvoLio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using TelvoLio.Utility;

    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Returns two parallel lists from uspGetModuleButtonsByUserID, with index 0 holding each
        /// row's description and index 1 its icon, so the same position in both lists describes one
        /// button. Both lists exist before the query runs, so a failed open or an error gives the
        /// caller two empty lists rather than nulls.
        /// </summary>
        public List<string>[] GetModuleButtons(int user_id, string module_type = "telvolio")
        {
            var cmd = "uspGetModuleButtonsByUserID";
            List<string>[] sqlResponse = new List<string>[2];
            sqlResponse[0] = new List<string>();
            sqlResponse[1] = new List<string>();
            if (TryOpen())
            {
                try
                {
                    var command = new SqlCommand(cmd, connection);
                    command.CommandType = CommandType.StoredProcedure;
                    var paramlist = command.Parameters.Add("@userId", user_id);
                    paramlist = command.Parameters.Add("@moduleType", module_type);
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // DBNull.ToString() gives an empty string, so a null column still adds an
                        // entry and the two lists keep the same length.
                        sqlResponse[0].Add(reader["description"].ToString() ?? string.Empty);
                        sqlResponse[1].Add(reader["icon"].ToString() ?? string.Empty);
                    }
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        /// <summary>
        /// Runs the same procedure with the same parameters as GetModuleButtons, but the adapter
        /// fills every returned column into a DataTable. On failure the table comes back with no
        /// columns or rows.
        /// </summary>
        public DataTable GetModuleButtonsDT(int user_id, string module_type = "telvolio")
        {
            var cmd = "uspGetModuleButtonsByUserID";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    sqlDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                    sqlDataAdapter.SelectCommand.Parameters.Add("@userId", user_id);
                    sqlDataAdapter.SelectCommand.Parameters.Add("@moduleType", module_type);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        /// <summary>
        /// Looks up the id of the module whose module_name equals the argument.
        /// </summary>
        public int GetModuleID(string module_name)
        {
            int module_id = 0;
            string cmd = "SELECT module_id FROM tbl_modules WHERE module_name=@name";

            if (TryOpen())
            {
                try
                {
                    var command = new SqlCommand(cmd, connection);
                    var paramlist = command.Parameters.Add("@name", module_name);
                    var result = command.ExecuteScalar();
                    // A missing row makes ExecuteScalar return null, which becomes an empty
                    // string; Convert.ToInt32 then throws, the error box shows, and module_id
                    // stays 0. A stored value of 7 converts to 7.
                    module_id = Convert.ToInt32(result?.ToString() ?? string.Empty);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return module_id;
        }

        /// <summary>
        /// Returns only Business and bname for the license row whose [Lic Seq] equals id.
        /// GetNICSInfoAll below applies the same filter but returns every column.
        /// </summary>
        public DataTable GetNICSInfo(string id)
        {
            string cmd = "SELECT Business, bname FROM LicenseInfo_IN WHERE [Lic Seq]= @licSeq";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    var paramlist = sqlDataAdapter.SelectCommand.Parameters.Add("@licSeq", id);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        public DataTable GetNICSInfoAll(string id)
        {
            string cmd = "SELECT * FROM LicenseInfo_IN WHERE [Lic Seq]= @licSeq";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    var paramlist = sqlDataAdapter.SelectCommand.Parameters.Add("@licSeq", id);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        /// <summary>
        /// Reads TempAcqSum rows for one SertempId, keeping only rows whose Manu_Mode starts with
        /// F.
        /// </summary>
        public DataTable GetTempFirearmsInfoAll(string id)
        {
            string cmd = "SELECT LineCtr, Make, Model, Manu_Mode, Type, Caliber, SerialNum, AcqQty, AcqDate FROM TempAcqSum WHERE Manu_Mode LIKE 'F%' AND SertempId = @serTemp";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    var paramlist = sqlDataAdapter.SelectCommand.Parameters.Add("@serTemp", id);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        /// <summary>
        /// Works like GetTempFirearmsInfoAll but reads AcqSum keyed by sernfaid and adds columns
        /// such as Barrlngth, CountryCode, Importer, DispQty, DivestTyp and Recipient.
        /// GetNFAFirearmsInfoAllSku below uses the same filter and returns every column.
        /// </summary>
        public DataTable GetNFAFirearmsInfoAll(string id)
        {
            string cmd = "SELECT LineCtr, Make, Model, Manu_Mode, Type, Caliber, Barrlngth, SerialNum, CountryCode, Importer, Acqqty, AcqDate, AcqSource, DispQty, DispoDate, DivestTyp, Recipient FROM AcqSum WHERE Manu_Mode LIKE 'F%' AND sernfaid = @serNFA";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    var paramlist = sqlDataAdapter.SelectCommand.Parameters.Add("@serNFA", id);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        public DataTable GetNFAFirearmsInfoAllSku(string id)
        {
            string cmd = "SELECT * FROM AcqSum WHERE Manu_Mode LIKE 'F%' AND sernfaid = @serNFA";
            DataTable sqlResponse = new DataTable();
            if (TryOpen())
            {
                try
                {
                    var sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(cmd, connection);
                    var paramlist = sqlDataAdapter.SelectCommand.Parameters.Add("@serNFA", id);
                    var records = sqlDataAdapter.Fill(sqlResponse);
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return sqlResponse;
        }

        /// <summary>
        /// Reads one column from the settings row with id 1 and converts it to bool. If no row
        /// matches, the scalar is null, which Convert.ToBoolean turns into false.
        /// </summary>
        public bool GetSettingsBool(string colName)
        {
            // A column name cannot be passed as a SQL parameter, so it is placed in brackets with
            // each ] doubled, which keeps the whole name inside one bracketed identifier. A null
            // name becomes [].
            string cmd = "SELECT [" + (colName ?? string.Empty).Replace("]", "]]") + "] FROM settings WHERE id=1;";
            bool val = false;
            if (TryOpen())
            {
                try
                {
                    var command = new SqlCommand(cmd, connection);
                    var paramlist = command.Parameters.Add("@colName", colName);
                    val = Convert.ToBoolean(command.ExecuteScalar());
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return val;
        }

        /// <summary>
        /// Behaves like the one-argument overload, except when the setting is null or empty and
        /// create is true. In that case it calls InsertValue(colName, "0") and returns false, or
        /// returns true if InsertValue throws.
        /// </summary>
        public bool GetSettingsBool(string colName, bool create)
        {
            string cmd = "SELECT [" + (colName ?? string.Empty).Replace("]", "]]") + "] FROM settings WHERE id=1;";
            string str = string.Empty;
            bool val = false;
            if (TryOpen())
            {
                try
                {
                    var command = new SqlCommand(cmd, connection);
                    var paramlist = command.Parameters.Add("@colName", colName);
                    // The scalar is turned into a string, so a bit column arrives as "True" or
                    // "False".
                    str = command.ExecuteScalar()?.ToString() ?? string.Empty;
                    if (string.IsNullOrEmpty(str) && create)
                    {
                        try
                        {
                            this.InsertValue(colName, "0");
                            val = false;
                        }
                        catch
                        {
                            val = true;
                        }
                    }
                    else
                    {
                        // Convert.ToBoolean(string) accepts only "True" or "False" in any letter
                        // case. An empty value with create false, or text such as "1", throws
                        // here; the error box then shows and val stays false.
                        val = Convert.ToBoolean(str);
                    }
                }
                catch (Exception err)
                {
                    MessageBoxer.Show(err.ToString(), "Database Error", 2);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return val;
        }
    }
}
