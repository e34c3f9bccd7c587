/*
 * Runs one-statement database operations over a shared connection field: SaveRow builds a
 * parameterized command from a DataRow's columns, BulkInsert2 streams a DataTable into a server
 * table, FetchTable reads rows from a barcode view, ExecuteIntQuery fetches one integer for a
 * table name, and DeleteById and UpdateStatus run fixed statements keyed by an id. Each method
 * first calls OpenConnection and does nothing if it returns false. Each method calls
 * CloseConnection in a finally block. Most failures are caught and logged rather than rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        /// <summary>
        /// Builds the command text from a header template formatted with the table name, one
        /// fragment per visited non-key column, and a closing fragment formatted with Key. Each
        /// column's current row value is bound as a parameter named after its column. The key
        /// column is skipped in the loop and bound once at the end. Any failure, including a Key
        /// that is not a column of the table, is logged through ErrorLogger2 and not rethrown.
        /// </summary>
        public void SaveRow(DataRow dr, string Key)
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.Connection = connection;

                    StringBuilder sb = new StringBuilder();
                    sb = sb.Append(string.Format(ResourceStrings.Get(7263), dr.Table.ToString()));

                    SqlParameter param1;

                    // The start index and step come from configuration, so which columns are
                    // visited depends on those settings.
                    for (int i = ConfigValues.Get(472); i < dr.Table.Columns.Count; i += ConfigValues.Get(480))
                    {
                        string colName = dr.Table.Columns[i].ColumnName.ToString();
                        if (colName != Key)
                        {
                            // The column at Count minus a configured offset gets a different
                            // fragment template from the others.
                            if (i == dr.Table.Columns.Count - ConfigValues.Get(476))
                            {
                                sb = sb.Append(string.Format(ResourceStrings.Get(7294), colName, colName));
                            }
                            else
                            {
                                sb = sb.Append(string.Format(ResourceStrings.Get(7321), colName, colName));
                            }

                            param1 = cmd1.Parameters.Add(new SqlParameter(colName, dr[colName]));
                        }
                    }

                    sb = sb.Append(string.Format(ResourceStrings.Get(7350), Key));

                    param1 = cmd1.Parameters.Add(new SqlParameter(Key, dr[dr.Table.Columns[Key].ColumnName.ToString()]));

                    cmd1.CommandText = sb.ToString();
                    // The scalar result is discarded; only the statement's effect matters.
                    cmd1.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    ErrorLogger2.Invoke(ex.Message);
                }
                finally
                {
                    bool status = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Copies every row of dt into the table named by dt.TableName, after switching the
        /// connection to a database whose name comes from resources. With no column mappings set,
        /// SqlBulkCopy matches columns by ordinal, so dt's column order must line up with the
        /// destination table.
        /// </summary>
        public bool BulkInsert2(DataTable dt)
        {
            // This value is returned unchanged if the connection cannot be opened or the write
            // throws. Only a completed WriteToServer replaces it with the second configured value.
            bool status = ConfigValues.Get(484) != 0;

            if (OpenConnection())
            {
                connection.ChangeDatabase(ResourceStrings.Get(1894));
                SqlBulkCopy sqlBulk = new SqlBulkCopy(connection);

                try
                {
                    sqlBulk.DestinationTableName = dt.TableName;
                    try
                    {
                        sqlBulk.WriteToServer(dt.CreateDataReader());
                        status = ConfigValues.Get(488) != 0;
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Invoke(ex.Message, "DataConnection", ConfigValues.Get(492));
                    }
                    finally
                    {
                        // The connection is closed here, before the outer finally closes the bulk
                        // copy object.
                        bool closed = CloseConnection();
                    }
                }
                finally
                {
                    if (sqlBulk != null) { sqlBulk.Close(); }
                }
            }
            return status;
        }

        /// <summary>
        /// Returns the view rows whose Barcode2D equals the given value. It returns an empty table
        /// if the connection fails or a SqlException is logged. Other exception types escape after
        /// the connection is closed.
        /// </summary>
        public DataTable FetchTable(int Barcode)
        {
            string strQuery = "Select * from [dbo].[vw_GetBarcode2D] Where Barcode2D = @Barcode";

            DataTable dt = new DataTable();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adap = new SqlDataAdapter(strQuery, connection);
                    SqlParameter param1 = adap.SelectCommand.Parameters.Add(new SqlParameter("@Barcode", Barcode));
                    int count = adap.Fill(dt);
                }
                catch (SqlException ex)
                {
                    WriteEventLog(ex.ToString(), "DataConnection", ConfigValues.Get(496));
                }
                finally
                {
                    bool status = CloseConnection();
                }
            }
            return (dt);
        }

        public int ExecuteIntQuery(string tableName, string colname)
        {
            int colid = ConfigValues.Get(500);
            int returnnum = ConfigValues.Get(504);
            string strQuery = string.Empty;
            if (colname == "LOT")
            {
                strQuery = ResourceStrings.Get(7492);
                returnnum = ConfigValues.Get(508);
            }
            else
            {
                strQuery = ResourceStrings.Get(7640);
                returnnum = ConfigValues.Get(512);
            }
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd1 = new SqlCommand(strQuery, connection);
                    SqlParameter param1 = cmd1.Parameters.Add(new SqlParameter("@Tablename", tableName));

                    object result = cmd1.ExecuteScalar();
                    // A missing or null result leaves the configured default in place.
                    if (result != null && result != DBNull.Value)
                    {
                        // Parsing through ToString means a non-numeric value throws
                        // FormatException, which the SqlException handler does not catch.
                        colid = Convert.ToInt32(result.ToString());
                    }
                }
                catch (SqlException ex)
                {
                    // Logs with the code chosen above, so the entry shows which query failed.
                    WriteEventLog(ex.ToString(), "DataConnection", returnnum);
                }
                finally
                {
                    bool status = CloseConnection();
                }
            }

            return colid;

        }

        /// <summary>
        /// Runs a fixed resource statement with id bound under a resource parameter name that
        /// UpdateStatus also uses. Errors of any type are logged, and nothing reports whether a row
        /// was affected.
        /// </summary>
        public void DeleteById(int id)
        {
            string strQuery = ResourceStrings.Get(7817);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd1 = new SqlCommand(strQuery, connection);
                    SqlParameter param1 = cmd1.Parameters.Add(new SqlParameter(ResourceStrings.Get(7947), id));
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorLogger.Invoke(ex.ToString(), "DataConnection", ConfigValues.Get(516));
                }
                finally
                {
                    bool status = CloseConnection();
                }
            }
        }

        public void UpdateStatus(int id, int Barcode)
        {
            string strQuery = ResourceStrings.Get(7960);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd1 = new SqlCommand(strQuery, connection);
                    SqlParameter param1 = cmd1.Parameters.Add(new SqlParameter(ResourceStrings.Get(7947), id));
                    cmd1.Parameters.Add(new SqlParameter("@Barcode", Barcode));
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorLogger.Invoke(ex.ToString(), "DataConnection", ConfigValues.Get(520));
                }
                finally
                {
                    bool status = CloseConnection();
                }
            }
        }
    }
}
