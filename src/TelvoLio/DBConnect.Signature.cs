/*
 * Reads and writes signature images, label rows, generic data rows and a few status values through
 * the class's shared connection field. Every method first calls TryOpen and builds its command
 * only if that succeeds. Each then runs its command on connection and calls CloseConnection in a
 * finally block, so the connection is released whether or not the command throws. When TryOpen
 * returns false nothing executes, and the method returns its starting value: false, or the preset
 * signature buffer. Most errors go to a message box or to ReportException and are not rethrown, so
 * callers learn of failure mainly through return values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using Dapper;
using System.Linq;
using System.Management;
using System.Web;
using TelvoLio.Utility;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Column keys in the row carry the "@" prefix, so the row's column names must match the
        /// parameter names exactly. Any failure is shown to the user as the full exception text.
        /// </summary>
        public void InsertLabel(DataRow row)
        {
            if (TryOpen() == true)
            {
                try
                {
                    string strQuery = "INSERT INTO labelinvent ([header_id],[item_output_id],[image],[shortdetails],[gscode]) VALUES (@header_id,@item_output_id,@image,@shortdetails,@gscode)";

                    SqlCommand cmd = new SqlCommand();
                    
                    cmd.Connection = connection;
                    cmd.CommandText = strQuery;
                    
                    // ToString turns a DBNull column into an empty string, so missing text values
                    // are inserted as empty strings rather than NULL.
                    SqlParameter phead = cmd.Parameters.AddWithValue("@header_id", row["@header_id"].ToString());

                    SqlParameter pItemout = cmd.Parameters.AddWithValue("@item_output_id", row["@item_output_id"].ToString());

                    // The image column is passed as its raw object rather than converted to text,
                    // so a value such as a byte array is bound with its own type.
                    cmd.Parameters.AddWithValue("@image", row["@image"]);

                    cmd.Parameters.AddWithValue("@shortdetails", row["@shortdetails"].ToString());

                    SqlParameter pGSCode = cmd.Parameters.AddWithValue("@gscode", row["@gscode"].ToString());

                    int RowAffected = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void InsertDataRow(DataRow dr)
        {
            StringBuilder temp1 = new StringBuilder();
            StringBuilder temp2 = new StringBuilder();
            // firstTime decides whether a comma goes before the next name, keeping the name list
            // and the placeholder list aligned column for column.
            bool firstTime = true;
            if (TryOpen() == true)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = connection;
                    string colName = string.Empty;
                    for (int i = 0; i < dr.Table.Columns.Count; i += 1)
                    {
                        colName = dr.Table.Columns[i].ToString();

                        // DBNull also gives an empty string here, so null and empty values are
                        // treated alike and skipped.
                        if (!string.IsNullOrEmpty(dr[colName].ToString()))
                        {
                            if (firstTime == true)
                            {
                                temp1.Append("@" + colName);
                                temp2.Append(colName);
                                firstTime = false;
                            }
                            else
                            {
                                temp1.Append(",@" + colName);
                                temp2.Append("," + colName);
                            }
                            // A parameter is added only for columns that made it into both lists,
                            // in the same order, so each placeholder has a value.
                            cmd.Parameters.AddWithValue(colName, dr[colName]);
                        }
                    }

                    // Both lists are complete only after the loop, which is why the command text
                    // is set here and not earlier.
                    string strQuery = "INSERT INTO " + dr.Table.TableName + "(" + temp2.ToString() + ") VALUES (" + temp1.ToString() + ")";
                    cmd.CommandText = strQuery;
                    int result = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    DialogResult result = MessageBox.Show(ex.ToString());
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Runs a version query and, only if SQL Server raises a SqlException, lists each error in
        /// its Errors collection in one message box. Other exception types are not caught here and
        /// pass to the caller after the connection is closed.
        /// </summary>
        public void ShowSqlException()
        {
            string query = "Select @@Version as 'Sql Version'";
            StringBuilder message = new StringBuilder();
            if (this.TryOpen())
            {
                SqlCommand cmd = new SqlCommand(query, connection);
                try
                {
                    int result = cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // One block is written per SqlError, closed by a dashed line; two errors give
                    // an "Index #0" block followed by an "Index #1" block.
                    for (int i = 0; i < ex.Errors.Count; i += 1)
                    {
                        message.Append("Index #" + i + " \n");
                        message.Append("Message:" + ex.Errors[i].Message + " \n");
                        message.Append("LineNumber :" + ex.Errors[i].LineNumber + " \n");
                        message.Append("Number : " + ex.Errors[i].Number + " \n");
                        message.Append("Source : " + ex.Errors[i].Source + " \n");
                        message.Append("Procedure : " + ex.Errors[i].Procedure + " \n");
                        message.Append("------------------------------------- \n");
                    }
                    MessageBox.Show(message.ToString());
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Reads qc_q_status for one _4473 row and converts it to bool. No matching row makes
        /// ExecuteScalar return null, which Convert.ToBoolean turns into false. A database NULL
        /// raises InvalidCastException, which is reported and also leaves false.
        /// </summary>
        public bool GetQuickBooksStatusFromStatus(int _4473id)
        {
			bool retVal = false;
			string sql = $"select qc_q_status from dbo._4473 where _4473id = @_4473id";           
            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    cmd.Parameters.AddWithValue("@_4473id", _4473id);
                    retVal = Convert.ToBoolean(cmd.ExecuteScalar());
                }
                catch (Exception x)
                {
                    // ReportException gets the full exception text, this method's name and a fixed
                    // number; the exception is not rethrown.
                    DBConnect.ReportException(x.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 185);
                }
                finally
                {
                    CloseConnection();
                }
            }
			return retVal;
        }
        /// <summary>
        /// Runs four statements one after another on a single command. The first one that throws
        /// stops the rest, and the failure is reported rather than rethrown.
        /// </summary>
        public void VerifyQBMappings()
        {
            string sql = "insert into dbo.tbloe_acct_mappings_fflcontactentity (_custid,_Partner,_acctname) select _custid,'CynoNor',accountname from dbo.tblOE_cust left join dbo.tblOE_acct_mappings_fflcontactentity on _custid = _custid where accountname not in (select _Partner from dbo.tblOE_acct_mappings_fflcontactentity where _custid =_4473.Contactid and _custid is null and accountname is not null";
            string sql2 = "insert into dbo.tblo_acct_mappings_fflcontactentity (_custid,_Partner,_acctname) values (_4473.Contactid, 'CynoNor', _4473.cusAcctSSID)";
            string sql3 = "ADD MAPPINGS FOR FFL TO CONTACTENTITY HERE";
            string sql4 = "ADD ACCOUNT MAPPINGS HERE";
            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    int result = cmd.ExecuteNonQuery();
                    cmd.CommandText = sql2;
                    result = cmd.ExecuteNonQuery();
                    cmd.CommandText = sql3;
                    result = cmd.ExecuteNonQuery();
                    cmd.CommandText = sql4;
                    result = cmd.ExecuteNonQuery();
                }
                catch (Exception x)
                {
                    DBConnect.ReportException(x.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 185);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Stores one signature image for a form and type and reads back the new signature_id
        /// through the OUTPUT clause, so success means the returned id is above zero.
        /// </summary>
        public bool InsertSignature(int form_id, int type, byte[] image)
        {
            bool retVal = false;

            string sql = $"INSERT INTO dbo.signatures (form_id, [type], image) output INSERTED.signature_id VALUES (@form_id, @type, @image)";

            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter param = new SqlParameter("@form_id", form_id);
                    cmd.Parameters.Add(param);
                    SqlParameter param2 = new SqlParameter("@type", type);
                    cmd.Parameters.Add(param2);
                    // The image parameter is typed explicitly as SqlDbType.Image instead of having
                    // its type inferred from the byte array.
                    cmd.Parameters.Add("@image", SqlDbType.Image).Value = image;
                    // ExecuteScalar returns the OUTPUT value. The cast requires signature_id to
                    // arrive as an int; otherwise the InvalidCastException is reported and false
                    // is returned.
                    int result = (int)cmd.ExecuteScalar();
                    if (result > 0)
                    {
                        retVal = true;
                    }
                }
                catch (Exception x)
                {
                    DBConnect.ReportException(x.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 185);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return retVal;
        }
        /// <summary>
        /// Replaces the image of every row matching form_id and type. True means at least one row
        /// changed, so a form and type pair with no row yet returns false without inserting
        /// anything.
        /// </summary>
        public bool UpdateSignature(int form_id, int type, byte[] image)
        {
            bool retVal = false;

            string sql = $"UPDATE dbo.signatures SET image = @image WHERE form_id = @form_id AND type = @type";

            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter param = new SqlParameter("@form_id", form_id);
                    cmd.Parameters.Add(param);
                    SqlParameter param2 = new SqlParameter("@type", type);
                    cmd.Parameters.Add(param2);
                    cmd.Parameters.Add("@image", SqlDbType.Image).Value = image;
                    int result = cmd.ExecuteNonQuery();
                    if (result > 0)
                    {
                        retVal = true;
                    }
                }
                catch (Exception x)
                {
                    DBConnect.ReportException(x.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 185);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return retVal;
        }
        /// <summary>
        /// Returns the stored image for form_id and type. The 5000-byte zero-filled array comes
        /// back only when the connection cannot be opened or the query throws, and errors here are
        /// swallowed silently. When no row matches, ExecuteScalar yields null and the method
        /// returns null. A database NULL image fails the cast and also ends in the zero-filled
        /// array.
        /// </summary>
        public byte[] GetSignature(int form_id, int type)
        {
            byte[] retimage = new byte[5000];

            string sql = $"SELECT image FROM dbo.signatures WHERE form_id = @form_id AND type = @type";

            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter param = new SqlParameter("@form_id", form_id);
                    cmd.Parameters.Add(param);
                    SqlParameter param2 = new SqlParameter("@type", type);
                    cmd.Parameters.Add(param2);
                    // Returning inside try still runs the finally, so the connection is closed
                    // after the scalar is read.
                    return (byte[])cmd.ExecuteScalar();
                }
                catch
                {
                }
                finally
                {
                    CloseConnection();
                }
            }
            return retimage;
        }
        /// <summary>
        /// Counts matching signature rows and reports whether any exist. The scalar becomes text,
        /// then an int, then a bool, so a count of 0 gives false and any nonzero count, such as 2
        /// for duplicate rows, gives true.
        /// </summary>
        public bool CheckSignature(int form_id, int type)
        {
            bool retVal = false;

            string sql = $"SELECT COUNT(*) FROM dbo.signatures WHERE form_id = @form_id AND type = @type";

            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sql, connection);
                    SqlParameter param = new SqlParameter("@form_id", form_id);
                    cmd.Parameters.Add(param);
                    SqlParameter param2 = new SqlParameter("@type", type);
                    cmd.Parameters.Add(param2);
                    // Concatenating with an empty string turns the scalar object into text without
                    // a cast, and Convert.ToInt32 then parses that text.
                    string result = string.Empty + cmd.ExecuteScalar();
                    retVal = Convert.ToBoolean(Convert.ToInt32(result));
                }
                catch (Exception x)
                {
                    DBConnect.ReportException(x.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, 185);
                }
                finally
                {
                    CloseConnection();
                }
            }

            return retVal;
        }
    }
}
