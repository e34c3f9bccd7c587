using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Handles all database interactions.
    /// Use Dispose when not needed to release the unmanaged object (db connection).
    /// </summary>
    internal sealed class DatabaseAccess
    {
        /// <summary>
        /// Parameter names, column names, query texts and messages are loaded once per type from
        /// the string table and shared by all instances.
        /// </summary>
        private static readonly string IdParameter = StringTable.ReadInternedString(90643);
        private static readonly string NumberParameter = StringTable.ReadInternedString(91278);
        private static readonly string ValueColumn = StringTable.ReadInternedString(91301);
        private static readonly string FirstColumn = StringTable.ReadInternedString(89790);
        private static readonly string TextExistsQuery = StringTable.ReadInternedString(90673);
        private static readonly string StringValueQuery = StringTable.ReadInternedString(90796);
        private static readonly string UpdateQuery = StringTable.ReadInternedString(91080);
        private static readonly string ColumnListQuery = StringTable.ReadInternedString(91314);
        private static readonly string ConnectionErrorText = StringTable.ReadInternedString(37672);
        private static readonly string ErrorText = StringTable.ReadInternedString(36072);

        ///<summary>
        ///Database connection
        ///</summary>
        private SqlConnection myCon;
        ///<summary>
        ///True once the object was disposed
        ///</summary>
        private bool disposed;
        /// <summary>
        /// This field is never assigned by the queries here. It changes only through the rowCount
        /// setter.
        /// </summary>
        private int _rowCount;

        /// <summary>
        /// Instantiate the DatabaseAccess with the configured default connection.
        /// </summary>
        public DatabaseAccess()
        {
            // The connection is created here but not opened. Each query opens a new one through
            // Open.
            CreateConnection();
        }

        /// <summary>
        /// Count of rows executed during SELECT statement.
        /// </summary>
        public int rowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        /// <summary>
        /// Create the connection to the default configured database.
        /// </summary>
        private void CreateConnection()
        {
            myCon = Tools.GetDBConnection(Tools.GetCurrentConnectionString());
        }

        /// <summary>
        /// Open the default configured database.
        /// </summary>
        /// <returns>True, if the default connection was opened</returns>
        private bool Open()
        {
            // A new connection is built on every open, replacing the one made in the constructor.
            // The later close and dispose act only on this newest connection.
            myCon = Tools.GetDBConnection(Tools.GetCurrentConnectionString());
            try
            {
                myCon.Open();
                return true;
            }
            catch (SqlException)
            {
                // When the connection fails, the user sees a message and the caller gets false.
                // The query is then skipped and the method returns its default result.
                MessageBox.Show(Tools.msg.fld42_FailedConnection);
                return false;
            }
        }

        /// <summary>
        /// Close the connection when disposing.
        /// </summary>
        /// <param name="disposing">True to close the connection.</param>
        protected void Dispose(bool disposing)
        {
            // Only the first Dispose closes the connection. Later calls just set the flag again.
            if (!disposed)
            {
                if (disposing)
                {
                    // Close is called on the connection object from the constructor or from the
                    // last Open. Calling it again after IsFinished has disposed that object has no
                    // effect.
                    myCon.Close();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Close the native database connection.
        /// </summary>
        /// <returns>True, if connection was released.</returns>
        private bool IsFinished()
        {
            try
            {
                myCon.Close();
                myCon.Dispose();
                return (true);
            }
            catch (SqlException ex)
            {
                // A failure to close is shown to the user, and the caller gets false.
                Tools.ShowError(ex.Message, ConnectionErrorText, 0);
                return (false);
            }
        }

        /// <summary>
        /// Close the connection and release the data.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The class has no finalizer, so this call has no effect on this type.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Execute a select statement.
        /// </summary>
        /// <param name="strSelect">Select statement to execute.</param>
        /// <param name="limit">SQL limit.</param>
        /// <param name="offset">SQL offset.</param>
        /// <param name="orderField">Field name to order by.</param>
        /// <param name="orderType">Either ASC or DESC is expected.</param>
        public DataTable GetPagedTable(string strSelect, int limit=0, int offset=0, string orderField="",string orderType="")
        {
            DataTable myDS = new DataTable();
            if (Open())
            {
                try
                {
                    SqlDataAdapter myDA = new SqlDataAdapter();
                    myDA.SelectCommand = new SqlCommand(strSelect, myCon);
                    SqlParameter myParam;
                    // The paging and ordering values are always sent as parameters, even at their
                    // defaults of 0 and "". The select text decides whether it uses them.
                    myParam = myDA.SelectCommand.Parameters.Add("@limit", limit);
                    myParam = myDA.SelectCommand.Parameters.Add("@offset", offset);
                    myParam = myDA.SelectCommand.Parameters.Add("@orderField", orderField);
                    myParam = myDA.SelectCommand.Parameters.Add("@orderType", orderType);
                    myDA.Fill(myDS);
                }
                catch (Exception ex)
                {
                    // The full exception and the failing statement are shown to the user. After
                    // that, an empty or partial table is still returned.
                    MessageBox.Show(ex.ToString() + "\n\t" + strSelect);
                }
                finally
                {
                    // Each public call opens its own connection and closes and disposes it here,
                    // so nothing stays open between calls. The result of the close is not used.
                    bool success = IsFinished();

                    // Every row whose first column is DBNull is deleted, so a query that returns
                    // only null rows gives an empty table. This loop also runs after a failed
                    // Fill, in which case the table is usually empty.
                    for (int i=0; i<myDS.Rows.Count;i++)
                    {
                        if (myDS.Rows[i].IsNull(0))
                        {
                            myDS.Rows[i].Delete();
                        }
                    }
                    // AcceptChanges removes the rows marked as deleted. Before this call they
                    // still count in Rows.Count, so indexing by position stays valid during the
                    // loop above.
                    myDS.AcceptChanges();
                }
            }
            return myDS;
        }

        /// <summary>
        /// Check if a table exists.
        /// </summary>
        /// <param name="id">Id of the record to check.</param>
        /// <param name="strTableName">Name of the table to check.</param>
        /// <returns>True if the table exists.</returns>
        public bool TryLoadColumn(int id, string strTableName)
        {
            bool success = false;
            string strSelect = Tools.msg.fld106_SelectKeyGenerator;
            // Only the first list is created. The second slot stays null and the array is never
            // returned, so the result is only the success flag.
            List<string>[] Data = new List<string>[2];
            Data[0] = new List<string>();

            if (Open())
            {
                try
                {
                    SqlCommand myCmd = new SqlCommand(strSelect, myCon);
                    SqlParameter myParam;
                    myParam = myCmd.Parameters.Add(IdParameter, id);
                    myParam = myCmd.Parameters.Add("@tableName", strTableName);
                    SqlDataReader myReader = myCmd.ExecuteReader();
                    if (myReader.Read())
                    {
                        // A reader returns DBNull rather than null for a SQL NULL, and
                        // DBNull.ToString() gives an empty string, so both cases add "".
                        Data[0].Add(myReader["tableID"] == null ? "" : myReader["tableID"].ToString());
                        // Success means the query returned at least one row, whatever the tableID
                        // value is.
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    Tools.ShowError(ex.ToString(), ErrorText, 0);
                }
                finally
                {
                    bool exited = IsFinished();
                }
            }
            return success;
        }

        /// <summary>
        /// Check if a text is stored for a record.
        /// </summary>
        /// <param name="id">Id of the record to check.</param>
        /// <returns>True if the returned count is above zero.</returns>
        public bool CheckTextExists(int id)
        {
            bool exists = false;
            string strSelect = TextExistsQuery;
            if (Open())
            {
                try
                {
                    SqlCommand myCmd = new SqlCommand(strSelect, myCon);
                    SqlParameter myParam;
                    myParam = myCmd.Parameters.Add(IdParameter, id);
                    object result = myCmd.ExecuteScalar();
                    string text = result == null ? "" : (result.ToString() ?? "");
                    // A null scalar becomes an empty string, and int.Parse then throws a
                    // FormatException. That exception is not a SqlException, so the catch below
                    // does not handle it and it reaches the caller after the finally closes the
                    // connection.
                    exists = int.Parse(text) > 0;
                }
                catch (SqlException ex)
                {
                    Tools.ShowError(ex.ToString(), ConnectionErrorText, 0);
                }
                finally
                {
                    bool exited = IsFinished();
                }
            }
            return exists;
        }

        /// <summary>
        /// Read a single value for a record.
        /// </summary>
        /// <param name="id">Id of the record to read.</param>
        /// <returns>The value or an empty string.</returns>
        public string GetStringValue(int id)
        {
            string strSelect = StringValueQuery;
            string value = string.Empty;
            if (Open())
            {
                try
                {
                    SqlCommand myCmd = new SqlCommand(strSelect, myCon);
                    SqlParameter myParam;
                    // This parameter name has no '@' prefix. SqlClient binds it as @tableID.
                    myParam = myCmd.Parameters.Add("tableID", id);
                    // Convert.ToString turns both a null result and DBNull into an empty string,
                    // so a missing row and a NULL value look the same to the caller.
                    value = Convert.ToString(myCmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Tools.ShowError(ex.ToString(), ErrorText, 0);
                }
                finally
                {
                    bool exited = IsFinished();
                }
            }
            return value;
        }

        /// <summary>
        /// Update a record.
        /// </summary>
        /// <param name="id">Id of the record to update.</param>
        /// <param name="number">Number to store.</param>
        /// <param name="value">Value to store.</param>
        public void UpdateRecord(int id, int number, string value)
        {
            string strSQL = UpdateQuery;
            if (Open())
            {
                try
                {
                    SqlCommand myCmd = new SqlCommand(strSQL, myCon);
                    myCmd.Parameters.Add(IdParameter, id);
                    SqlParameter myParam;
                    myParam = myCmd.Parameters.Add(NumberParameter, number);
                    myParam = myCmd.Parameters.Add(ValueColumn, value);
                    // The number of affected rows is ignored, so updating a missing id looks the
                    // same as success.
                    myCmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    Tools.ShowError(ex.ToString(), ErrorText, 0);
                }
                finally
                {
                    bool exited = IsFinished();
                }
            }
        }

        /// <summary>
        /// Read the column lists for a record.
        /// </summary>
        /// <param name="id">Id of the record to read.</param>
        /// <returns>Two lists holding the values of both columns.</returns>
        public List<string>[] GetColumnLists(int id)
        {
            string strSelect = ColumnListQuery;
            List<string>[] Data = new List<string>[2];
            Data[0] = new List<string>();
            Data[1] = new List<string>();
            if (Open())
            {
                try
                {
                    SqlCommand myCmd = new SqlCommand(strSelect, myCon);
                    SqlParameter myParam;
                    // This binds as @tableID, just as in GetStringValue.
                    myParam = myCmd.Parameters.Add("tableID", id);
                    SqlDataReader myReader = myCmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        // Both lists get one entry per row, so Data[0][i] and Data[1][i] always
                        // come from the same row.
                        Data[0].Add(myReader[FirstColumn] == null ? "" : (myReader[FirstColumn].ToString() ?? ""));
                        Data[1].Add(myReader[ValueColumn] == null ? "" : (myReader[ValueColumn].ToString() ?? ""));
                    }
                }
                catch (Exception ex)
                {
                    Tools.ShowError(ex.ToString(), ErrorText, 0);
                }
                finally
                {
                    IsFinished();
                }
            }
            return Data;
        }
    }


}
