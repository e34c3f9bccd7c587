/*
 * These methods of DBConnect check for and add database objects, insert and update zip code rows
 * taken from grid rows, read single values from several tables, and insert NFA form data. Every
 * method follows the same pattern: it calls TryOpen, runs one SqlCommand on the shared connection,
 * and closes that connection in a finally block. So each call stands alone and callers need no
 * order between them. When TryOpen fails, or a caught error occurs, a method returns its default
 * (false or 0) or does nothing. Query failures are written to the debug output, while the zip
 * methods show a BalloonTip instead.
 */
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio
{
    public partial class DBConnect : System.IDisposable
    {
        #region Checks & Verification Methods

            #region ObjectExists
            /// <summary>
            /// Checks to see if a given object exists in the database.
            /// </summary>
            /// <param name="type">The type of Object Sring.Empty would be a table. Function and Stored Procedure are also acceptable.</param>
            /// <param name="name">The object/table who's name we are looking for.</param>
            /// <returns>True: When there's a row set.  False: When there are no rows to be returned.</returns>
            public bool ObjectExists(string type, string name)
            {
                // Both values are passed as NVarChar parameters, and the query returns a single
                // count row.
                string strSQL = "Select count(*) as cnt from sys.objects where "
                    + "object_definition(object_id) = @type and name = @name";
                int res = 0;
                if (TryOpen()) {
                    // Setup Our SqlCommand
                    try
                    {
                        SqlCommand cmd = new SqlCommand(strSQL, connection);
                        cmd.Parameters.Add("@type", SqlDbType.NVarChar);
                        cmd.Parameters.Add("@name", SqlDbType.NVarChar);
                        cmd.Parameters["@type"].Value = type;
                        cmd.Parameters["@name"].Value = name;

                        // A null scalar becomes an empty string, which int.Parse rejects with a
                        // FormatException; only SqlException is caught below, so any other
                        // exception leaves the method after the finally block has closed the
                        // connection.
                        res = int.Parse(cmd.ExecuteScalar()?.ToString() ?? string.Empty);
                    }
                    catch (SqlException ex)
                    {
                        Debug.WriteLine(ex.ToString(), "ObjectExists(string type, string name)");
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
                // Only a count of exactly one counts as found; for example, a count of 2 returns
                // false, and so does a closed connection or a caught SqlException, which leave res
                // at 0.
                return res == 1;
            }
            #endregion

            #region Add_TableColumns
            /// <summary>
            /// Checks to see if a specific column exists, and if it doesn't, automatically creates
            /// the necessary column.
            /// </summary>
            /// <param name="TableName">The name of the Table that we want to verify has the column <paramref name="ColumnName"/>.</param>
            /// <param name="ColumnName">The column that we want to make sure exists.</param>
            /// <param name="ColumnType">The type of data the column should hold.</param>
            /// <returns><c>true</c> if the column already exists or was created, and <c>false</c> if the command could not be run.</returns>
            public bool Add_TableColumns(string TableName, string ColumnName, string ColumnType)
            {
                bool success = false;
                // The table name, column name and type are spliced straight into the SQL text, so
                // ColumnType must be complete type text; for example, ("tbZip", "fips", "int")
                // gives "... ALTER TABLE tbZip ADD fips int".
                string strSQL = "IF NOT EXISTS ( SELECT * FROM syscolumns WHERE id = object_id('" + TableName
                    + "') AND name = '" + ColumnName + "' ) " + "ALTER TABLE " + TableName + " ADD "
                        + ColumnName + " " + ColumnType;
                if (TryOpen()) {
                    try {
                        int res = new SqlCommand(strSQL, connection).ExecuteNonQuery();
                        // Success means only that the batch ran without an exception, whether or
                        // not the column already existed and ALTER was skipped.
                        success = true;
                    }
                    catch (System.Exception ex) {
                        Debug.WriteLine(ex.ToString(), "Add_TableColumns(string TableName, string ColumnName, string ColumnType)");
                    }
                    finally {
                        CloseConnection();
                    }
                }
                return success;
            }
            #endregion

        #endregion

        #region QueryFunctions

            #region InsertZip
            /// <summary>
            /// Automatically Parses the <param name="row"> gathering the important information which it then inserts into our DataBase.
            /// </summary>
            /// <param name="row">The <c>GridRow</c> object from which we get our information.</param>
            public void InsertZipRow(GridRow row) {
                if (TryOpen()) {
                    // The command is built only after the connection opened, so a failed TryOpen
                    // skips the insert silently, with no balloon.
                    string strSql = "INSERT into tbZip(zipcode, city, state, county, fips)";
                            strSql += " VALUES(@zipcode,@city,@state,@county,@fips)";
                    try {
                        SqlCommand cmd = new SqlCommand(strSql, connection);
                        cmd.Parameters.AddWithValue("@zipcode", row["zipcode"].Value.ToString());
                        cmd.Parameters.AddWithValue("@city", row["city"].Value.ToString());
                        // fips is always inserted as 0 here, whatever the row holds; UpdateZipRow
                        // takes it from the row's fCode cell.
                        cmd.Parameters.AddWithValue("@fips", 0);
                        cmd.Parameters.AddWithValue("@state", row["state"].Value.ToString());
                        cmd.Parameters.AddWithValue("@county", row["county"].Value.ToString());
                        cmd.ExecuteScalar();
                    }
                    catch {
                        // Any failure, including a missing grid cell or a null Value, bumps
                        // lastTicks and passes it to the gray bottom-right BalloonTip; nothing is
                        // rethrown.
                        lastTicks++;
                        new BalloonTip("Insert Zip: ", lastTicks, 2, 0, eDesktopAlertColor.Gray, eAlertPosition.BottomRight).Show();
                    }
                    finally {
                        CloseConnection();
                    }
                }
            }
            #endregion

            #region UpdateZip
            /// <summary>
            /// Automatically Parses the <param name="row"> gathering the important information which it then updates in our DataBase.
            /// </summary>
            /// <param name="row">The <c>GridRow</c> object from which we get our information.</param>
            public void UpdateZipRow(GridRow row) {
                if (TryOpen()) {
                    // @zipcode appears in both SET and WHERE, so the zip code itself never
                    // changes; the update can only rewrite the other columns of rows with that zip
                    // code.
                    string strSql = "UPDATE tbZip SET zipcode=@zipcode, city=@city, state=@state, "
                                        + "county=@county, fips=@fips WHERE zipcode = @zipcode";

                    try {
                        SqlCommand cmd = new SqlCommand(strSql, connection);
                        cmd.Parameters.AddWithValue("@zipcode", row["zipcode"].Value.ToString());
                        cmd.Parameters.AddWithValue("@city", row["city"].Value.ToString());
                        cmd.Parameters.AddWithValue("@state", row["state"].Value.ToString());
                        cmd.Parameters.AddWithValue("@county", row["county"].Value.ToString());
                        // Convert.ToInt32 throws on a value that cannot be converted, and that
                        // lands in the catch below and shows the balloon.
                        cmd.Parameters.AddWithValue("@fips", System.Convert.ToInt32(row["fCode"].Value));
                        cmd.ExecuteScalar();
                    }
                    catch {
                        lastTicks++;
                        new BalloonTip("Update Zip: ", lastTicks, 2, 0, eDesktopAlertColor.Gray, eAlertPosition.BottomRight).Show();
                    }
                    finally {
                        CloseConnection();
                    }
                }
            }
            #endregion

        #endregion

        #region GetStuff
            #region Get_Next_Sn
                public int GetNextSN()
                {
                    int ID = 0;

                    // The query text is sent unchanged, and the scalar is cast to int below.
                    string strSQL = "SELECT ID FROM tbFFL FOR XML PATH('') "
                        + "OPTION(TYPE).value('last()','001000002');";

                    if (TryOpen()) {
                        try {
                            // The direct (int) cast unboxes the scalar: a null or non-int result
                            // throws, the catch logs it, and ID stays 0.
                            ID = (int)new SqlCommand(strSQL, connection).ExecuteScalar();
                        }
                        catch (System.Exception e) {
                            Debug.WriteLine(e.ToString(), "Get_Next_Sn()");
                        }
                        finally {
                            CloseConnection();
                        }
                    }

                    return ID;
                }
            #endregion

            #region Get Next Serial Number
                public int GetNextSerialNumber()
                {
                    int serialNumber = 0;

                    // Same query shape as GetNextSN, run against tblSales.SerialNumber.
                    string strSQL = "SELECT SerialNumber FROM tblSales FOR XML PATH('') "
                        + "OPTION(TYPE).value('last()','001000002');";

                    if (TryOpen()) {
                        try {
                            // As in GetNextSN, a null or non-int scalar throws on the cast, and
                            // the method returns 0.
                            serialNumber = (int)new SqlCommand(strSQL, connection).ExecuteScalar();
                        }
                        catch (System.Exception ex) {
                            Debug.WriteLine(ex.ToString(), "GetNextSerialNumber()");
                        }
                        finally {
                            CloseConnection();
                        }
                    }

                    return serialNumber;
                }
            #endregion

            #region Get Next ID
            public int GetMaxNFA4473ID()
            {
                int id = 0;
                // The value is read as text and parsed below, not cast.
                string strSQL = "SELECT ID FROM tblNFA4473 FOR XML PATH('') OPTION(TYPE).value('last()','int');";

                if (TryOpen()) {
                    try {
                        var result = new SqlCommand(strSQL, connection).ExecuteScalar();
                        // A null scalar turns into an empty string, and int.Parse throws on it;
                        // the catch logs the error and returns 0, which is the same result as a
                        // closed connection.
                        id = int.Parse(result?.ToString() ?? string.Empty);
                    }
                    catch (System.Exception ex) {
                        Debug.WriteLine(ex.ToString(), "GetMaxNFA4473ID()");
                    }
                    finally {
                        CloseConnection();
                    }
                }

                return id;
            }
            #endregion

        #endregion

        #region PerformFunctions

            #region CheckForNFA()
            public bool CheckForNFA(string firearmType)
            {
                bool exist = false;
                // Only the first row's Serialized value is used if several rows match the type.
                string strSQL = "SELECT Serialized FROM SelviriaType WHERE Type1 = @type";

                if (TryOpen()) {
                    try {
                        SqlCommand cmd = new SqlCommand(strSQL, connection);
                        cmd.Parameters.AddWithValue("@type", firearmType);

                        // Convert.ToBoolean returns false for a null scalar (no matching row),
                        // while a DBNull value throws and is caught, so false covers no match,
                        // null data and any error.
                        exist = System.Convert.ToBoolean(cmd.ExecuteScalar());
                    }
                    catch (System.Exception ex) {
                        Debug.WriteLine(ex.ToString(), "CheckForNFA(string firearmType)");
                    }
                    finally {
                        CloseConnection();
                    }
                }

                return exist;
            }
            #endregion

            #region Insert Data

            #region Insert NFA4473 Info
                public bool InsertNFAInfo(DataRow row) {                    
                    bool success = false;
                    string strSQL = "ffl_InsertNfaInfo";
                    if (TryOpen()) {
                        try {
                            SqlCommand cmd = new SqlCommand(strSQL, connection);
                            // Indexing a DataRow by a column name it lacks throws, so rows without
                            // a firearmSerial column fall back to nfaSerialNo.
                            try {
                                cmd.Parameters.AddWithValue("firearmSerial", row["firearmSerial"]);
                            }
                            catch {
                                cmd.Parameters.AddWithValue("firearmSerial", row["nfaSerialNo"]);
                            }
                            // Both parameters are added without an "@" prefix, and formType must
                            // exist in the row, or the outer empty catch returns false.
                            cmd.Parameters.AddWithValue("formType", row["formType"]);

                            int res = cmd.ExecuteNonQuery();
                            // True only when ExecuteNonQuery returned without throwing; its row
                            // count is not checked, and every exception is swallowed with no
                            // logging.
                            success = true;
                        }
                        catch {}
                        finally {
                            CloseConnection();
                        }
                    }

                    return success;
                }
            #endregion
            #endregion

        #endregion

    }
}
