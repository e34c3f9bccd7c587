/*
 * Wraps one SqlConnection, built from a resource connection string, to run commands and to load or
 * save DataTables. Each public data method first calls CheckDataBaseOpen, which builds and opens a
 * new connection in SqlConn. It then binds a command, adapter or bulk copy to that connection and
 * runs it. In a finally block it calls CheckDataBaseConn, which closes the connection and clears
 * its pool. Most failures go to Err.Handler and the method returns its starting value: an empty
 * table, an empty string, a resource-supplied int or false. SaveRow instead rethrows, and
 * UpdateTable shows a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using TelvoLio.Core;

namespace Singletons
{
    internal sealed class SqlDataHelper : IDisposable
    {
        /// <summary>
        /// The connection every command binds to; CheckDataBaseOpen and TestConnection each replace
        /// it with a new object, so it always refers to the most recently created connection.
        /// </summary>
        private SqlConnection SqlConn;
        /// <summary>
        /// Starts false; ReleaseResources sets it true on its first call, so only that first call
        /// can close SqlConn.
        /// </summary>
        private bool DataBasePreOpen;

        /// <summary>
        /// Only builds the connection object; nothing is opened until a method calls
        /// CheckDataBaseOpen or TestConnection.
        /// </summary>
        public SqlDataHelper()
        {
            this.OpenDataBase();
        }

        private void OpenDataBase()
        {
            SqlConn = new SqlConnection(StringResources.GetString(1));
        }

        /// <summary>
        /// The bare catch turns any exception from Open into false. On success SqlConn is left
        /// open, and this method does not close it.
        /// </summary>
        public bool TestConnection()
        {
            SqlConn = new SqlConnection(StringResources.GetString(1));
            try
            {
                SqlConn.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every data method calls this before it creates its command, because it swaps in a new
        /// SqlConnection that the command must be bound to. Only SqlException is caught here; other
        /// exceptions from Open propagate, and the constructor call sits outside the try.
        /// </summary>
        private bool CheckDataBaseOpen()
        {
            SqlConn = new SqlConnection(StringResources.GetString(1));
            try
            {
                SqlConn.Open();
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// With disposing true, the first call closes SqlConn. The flag is set whether or not
        /// disposing is true, so a later call never closes the connection again.
        /// </summary>
        protected void ReleaseResources(bool disposing)
        {
            if (!DataBasePreOpen)
            {
                if (disposing)
                {
                    SqlConn.Close();
                }
            }

            DataBasePreOpen = true;
        }

        /// <summary>
        /// Close returns the connection to the pool, and ClearPool then drops the pooled
        /// connections for this connection string, so the next Open starts a new physical
        /// connection. Callers store the result or discard it without reading it.
        /// </summary>
        private bool CheckDataBaseConn()
        {
            try
            {
                SqlConn.Close();
                SqlConnection.ClearPool(SqlConn);
                return true;
            }
            catch (SqlException e)
            {
                Err.Handler(e.Message, StringResources.GetString(271), IntConstants.GetIndex(28));
                return false;
            }
        }

        public void Dispose()
        {
            this.ReleaseResources(true);
            // Tells the runtime that no finalizer needs to run for this object, since Dispose has
            // already released the connection.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The query text comes from a resource and takes one parameter bound to TableName. If the
        /// open fails, nothing runs and the new empty table is returned.
        /// </summary>
        public DataTable QueryTable(string TableName)
        {
            string query = StringResources.GetString(280);
            DataTable System_DataTable_ = new DataTable();
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlDataAdapter SDA = new SqlDataAdapter();
                    SDA.SelectCommand = new SqlCommand(query, SqlConn);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(418), TableName);
                    int num = SDA.Fill(System_DataTable_);
                }
                catch (Exception ex)
                {
                    // Any exception from building the command or filling the table is reported,
                    // and the method still returns the table in whatever state Fill left it.
                    Err.Handler(ex.ToString(), StringResources.GetString(271), IntConstants.GetIndex(40));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return System_DataTable_;
        }

        public DataTable QueryNamedTable(string TableName)
        {
            string query = StringResources.GetString(443);
            DataTable System_DataTable_ = new DataTable();
            // The table gets its name before Fill runs. BulkCopyTable and UpdateTable read
            // DataTable.TableName, so a table from this method reaches them carrying that name.
            System_DataTable_.TableName = StringResources.GetString(536);
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlDataAdapter SDA = new SqlDataAdapter();
                    SDA.SelectCommand = new SqlCommand(query, SqlConn);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(559), TableName);
                    int num = SDA.Fill(System_DataTable_);
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString(), StringResources.GetString(271), IntConstants.GetIndex(44));
                }
                finally
                {
                    this.CheckDataBaseConn();
                }
            }

            return System_DataTable_;
        }

        /// <summary>
        /// Same flow as QueryTable, with a different query resource and the key bound to a
        /// parameter.
        /// </summary>
        public DataTable QueryByKey(string KeyValue)
        {
            string query = StringResources.GetString(570);
            DataTable System_DataTable_ = new DataTable();
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlDataAdapter SDA = new SqlDataAdapter();
                    SDA.SelectCommand = new SqlCommand(query, SqlConn);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(559), KeyValue);
                    int num = SDA.Fill(System_DataTable_);
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString(), StringResources.GetString(271), IntConstants.GetIndex(48));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return System_DataTable_;
        }

        /// <summary>
        /// SPName becomes the command text, and CommandType stays at its default, Text. All four
        /// parameters are always added, so the defaults 0, 0, "" and "" are sent as real values
        /// rather than left out.
        /// </summary>
        public DataTable ExecuteTable(string SPName, int DateMode = 0, int Days = 0, string DateFieldName = "", string FilterWhere = "")
        {
            DataTable System_DataTable_ = new DataTable();
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlDataAdapter SDA = new SqlDataAdapter();
                    SDA.SelectCommand = new SqlCommand(SPName, SqlConn);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SDA.SelectCommand.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    int num = SDA.Fill(System_DataTable_);
                }
                catch (Exception ex)
                {
                    // The error text puts SPName after the exception so the report names the
                    // command that failed.
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(52));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return System_DataTable_;
        }

        /// <summary>
        /// Convert.ToString maps a null scalar to an empty string, and DBNull.ToString also gives
        /// an empty string, so a query with no rows returns "" just as a failure does.
        /// </summary>
        public string ExecuteText(string TableName, bool IsReturn, int DateMode = 0, int Days = 0, string DateFieldName = "", string FilterWhere = "")
        {
            string text = string.Empty;
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(TableName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SC.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SC.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SC.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    text = Convert.ToString(SC.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + TableName, StringResources.GetString(271), IntConstants.GetIndex(56));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return text;
        }

        /// <summary>
        /// Runs the command for its side effects only; the affected-row count is discarded.
        /// ExtraValue is sent as a fifth parameter.
        /// </summary>
        public void ExecuteNonQuery(string SPName, int DateMode = 0, int Days = 0, string DateFieldName = "", string FilterWhere = "", string ExtraValue = "")
        {
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(SPName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SC.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SC.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SC.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    SC.Parameters.AddWithValue(StringResources.GetString(1129), ExtraValue);
                    SC.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(60));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }
        }

        /// <summary>
        /// Builds one command text from resource pieces, the table name and every column name. It
        /// binds one parameter per column, named exactly as the column. ColumnName is kept out of
        /// the loop and appended once at the end.
        /// </summary>
        public void SaveRow(DataRow DataRow, string ColumnName)
        {
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand();
                    SC.Connection = SqlConn;
                    StringBuilder SB = new StringBuilder();
                    // DataTable.ToString returns the table's TableName, with DisplayExpression in
                    // front when one is set, so this places the table name into the text.
                    SB.Append(StringResources.GetString(1156) + DataRow.Table.ToString() + StringResources.GetString(1171));
                    int tempA = 0;
                    while (tempA < DataRow.Table.Columns.Count)
                    {
                        string name = DataRow.Table.Columns[tempA].ColumnName;
                        if (name != ColumnName)
                        {
                            // The last column gets a different closing piece than the others. When
                            // ColumnName is itself the last column, the column before it gets that
                            // closing piece instead.
                            if (tempA == DataRow.Table.Columns.Count - 1 || (tempA == DataRow.Table.Columns.Count - 2 && DataRow.Table.Columns[tempA + 1].ColumnName == ColumnName))
                            {
                                SB.Append(string.Concat(new string[]
                                {
                                    StringResources.GetString(1182),
                                    name,
                                    StringResources.GetString(1185),
                                    name,
                                    StringResources.GetString(1196)
                                }));
                            }
                            else
                            {
                                SB.Append(string.Concat(new string[]
                                {
                                    StringResources.GetString(1182),
                                    name,
                                    StringResources.GetString(1185),
                                    name,
                                    StringResources.GetString(1199)
                                }));
                            }

                            // The parameter name is the bare column name, so the text pieces must
                            // refer to parameters by those same names. The value is taken from the
                            // row's current version.
                            SC.Parameters.AddWithValue(name, DataRow[name]);
                        }

                        tempA += 1;
                    }

                    // Example with columns A, B and C and ColumnName "C": A gets piece 1199 and B
                    // gets piece 1196, because B is second-to-last and followed by C. Then this
                    // line appends the pieces for C. The comparison in the loop is case-sensitive.
                    SB.Append(StringResources.GetString(1204) + ColumnName + StringResources.GetString(1185) + ColumnName);
                    // The DataColumnCollection indexer returns null when no column matches
                    // ColumnName, so a missing column causes a NullReferenceException here. That
                    // exception is printed and rethrown by the catch below.
                    SC.Parameters.AddWithValue(ColumnName, DataRow[DataRow.Table.Columns[ColumnName].ColumnName]);
                    SC.CommandText = SB.ToString();
                    // The scalar result is stored but never read; only the command's effect on the
                    // database matters to this method.
                    object result = SC.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // Errors here are written to the console and then passed on to the caller; the
                    // finally block still closes the connection.
                    Console.WriteLine(ex.Message);
                    throw;
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }
        }

        /// <summary>
        /// The starting value comes from IntConstants and is returned unchanged when the open fails
        /// or the command throws.
        /// </summary>
        public int ExecuteCount(string SPName, int DateMode = 0, int Days = 0, string DateFieldName = "", string FilterWhere = "")
        {
            int rows = IntConstants.GetIndex(124);
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(SPName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SC.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SC.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SC.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    // ExecuteNonQuery gives the number of rows affected. SqlClient returns -1 when
                    // the statement reports no row count.
                    rows = SC.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(128));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return rows;
        }

        /// <summary>
        /// Sends exactly nine parameters in a fixed order, with eight strings and one int. Their
        /// names come from resources, so the command text must use those same names.
        /// </summary>
        public void ExecuteProcedure(string SPName, string Value1, string Value2, string Value3, string Value4, string Value5, string Value6, string Value7, string Value8, int IntValue)
        {
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(SPName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1219), Value1);
                    SC.Parameters.AddWithValue(StringResources.GetString(1238), Value2);
                    SC.Parameters.AddWithValue(StringResources.GetString(1253), Value3);
                    SC.Parameters.AddWithValue(StringResources.GetString(1262), Value4);
                    SC.Parameters.AddWithValue(StringResources.GetString(1273), Value5);
                    SC.Parameters.AddWithValue(StringResources.GetString(1280), Value6);
                    SC.Parameters.AddWithValue(StringResources.GetString(1301), Value7);
                    SC.Parameters.AddWithValue(StringResources.GetString(1324), Value8);
                    SC.Parameters.AddWithValue(StringResources.GetString(1337), IntValue);
                    int num = SC.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(132));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }
        }

        /// <summary>
        /// TimeOut is only sent as a parameter value. The SqlCommand's own CommandTimeout keeps its
        /// default, so the client-side wait is not changed by this argument.
        /// </summary>
        public void ExecuteProcedureWithTimeout(string SPName, int DateMode = 0, int Days = 0, int TimeOut = 0, string DateFieldName = "", string FilterWhere = "", string ExtraValue = "")
        {
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(SPName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SC.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SC.Parameters.AddWithValue(StringResources.GetString(1358), TimeOut);
                    SC.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SC.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    SC.Parameters.AddWithValue(StringResources.GetString(1129), ExtraValue);
                    int num = SC.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(136));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }
        }

        /// <summary>
        /// Any failure returns the IntConstants default without reporting it. This covers a null
        /// scalar, which makes ToString throw, and text that Convert.ToInt32 cannot parse. The
        /// return inside catch still runs the finally close. Example: a scalar of 42 becomes "42"
        /// and then 42, while "abc" returns the default.
        /// </summary>
        public int GetScalarId(string KeyValue)
        {
            int id = IntConstants.GetIndex(140);
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(StringResources.GetString(1379), SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1444), KeyValue);
                    id = Convert.ToInt32(SC.ExecuteScalar().ToString());
                }
                catch
                {
                    return id;
                }
                finally
                {
                    this.CheckDataBaseConn();
                }
            }

            return id;
        }

        /// <summary>
        /// The result is read through ToString and Convert.ToInt32. A null scalar raises
        /// NullReferenceException, which is reported, and the starting value is returned.
        /// </summary>
        public int ExecuteProcedureForResult(string SPName, bool IsScalar = false, int DateMode = 0, int Days = 0, int TimeOut = 0, string DateFieldName = "", string FilterWhere = "", string ExtraValue = "")
        {
            int result = IntConstants.GetIndex(144);
            if (CheckDataBaseOpen())
            {
                try
                {
                    SqlCommand SC = new SqlCommand(SPName, SqlConn);
                    SC.Parameters.AddWithValue(StringResources.GetString(1016), DateMode);
                    SC.Parameters.AddWithValue(StringResources.GetString(1037), Days);
                    SC.Parameters.AddWithValue(StringResources.GetString(1358), TimeOut);
                    SC.Parameters.AddWithValue(StringResources.GetString(1058), DateFieldName);
                    SC.Parameters.AddWithValue(StringResources.GetString(1085), FilterWhere);
                    SC.Parameters.AddWithValue(StringResources.GetString(1129), ExtraValue);
                    result = Convert.ToInt32(SC.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    Err.Handler(ex.ToString() + StringResources.GetString(1112) + SPName, StringResources.GetString(271), IntConstants.GetIndex(148));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return result;
        }

        /// <summary>
        /// Opens first, because SqlBulkCopy built on an existing connection needs it already open.
        /// The destination is the DataTable's TableName, so a table without the right name fails
        /// the bulk copy and falls through to the adapter path.
        /// </summary>
        public bool BulkCopyTable(DataTable DataTable)
        {
            bool b = false;
            if (CheckDataBaseOpen())
            {
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(SqlConn))
                {
                    bulkCopy.DestinationTableName = DataTable.TableName;
                    try
                    {
                        bulkCopy.WriteToServer(DataTable);
                        b = true;
                    }
                    catch
                    {
                        try
                        {
                            // Fallback path: the select text is a resource piece followed by the
                            // table name. SqlCommandBuilder derives the insert, update and delete
                            // commands from that select.
                            using (SqlDataAdapter SDA = new SqlDataAdapter(StringResources.GetString(1463) + DataTable.TableName, SqlConn))
                            {
                                using (SqlCommandBuilder SCB = new SqlCommandBuilder(SDA))
                                {
                                    // Update writes only rows whose RowState is Added, Modified or
                                    // Deleted. A table with only Unchanged rows writes nothing,
                                    // yet b still becomes true.
                                    int rows = SDA.Update(DataTable);
                                    b = true;
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // Adds a text rendering of the whole table from BuildTableText to the
                            // report, so the rows that failed can be seen alongside the exception.
                            Err.Handler(StringResources.GetString(1492) + BuildTableText(DataTable) + StringResources.GetString(1561) + exp.ToString(), StringResources.GetString(271), IntConstants.GetIndex(164));
                        }
                    }
                    finally
                    {
                        // Runs after both paths and closes the connection before the using block
                        // disposes bulkCopy.
                        bool isCanClose = this.CheckDataBaseConn();
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Lays out a DataTable as text. First it finds each column's width as the longest of its
        /// cell strings and its header. Example: header "Id" with cells "7" and "123" gives width
        /// 3. DBNull cells count as length 0.
        /// </summary>
        public static string BuildTableText(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            int[] num = new int[dt.Columns.Count];
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    int len = dr[i].ToString().Length;
                    if (num[i] < len)
                    {
                        num[i] = len;
                    }
                }
            }

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                int len = dt.Columns[i].ColumnName.Length;
                if (num[i] < len)
                {
                    num[i] = len;
                }
            }

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string s = dt.Columns[i].ColumnName;
                sb.Append(StringResources.GetString(1594) + CenterText(s, num[i] + IntConstants.GetIndex(188)));
            }

            // The repeated character run takes its length from sb.Length, read before this Append,
            // so it matches the full header line built so far, separators included.
            sb.Append(StringResources.GetString(1597) + new string((char)IntConstants.GetIndex(196), sb.Length) + StringResources.GetString(1602));
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string s = dr[i].ToString();
                    // Each cell is centered in the same width as its header, so values line up
                    // under their column names.
                    sb.Append(StringResources.GetString(1594) + CenterText(s, num[i] + IntConstants.GetIndex(204)));
                }

                sb.Append(StringResources.GetString(1597));
            }

            return sb.ToString();
        }

        /// <summary>
        /// diff is the padding needed around Text. The left count uses integer division, and the
        /// right count uses double arithmetic truncated by the (int) cast, so the two sides are
        /// computed separately. A negative count passed to new string throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string CenterText(string Text, int Width)
        {
            int diff = Width - Text.Length;
            return new string((char)IntConstants.GetIndex(212), diff / IntConstants.GetIndex(216))
                + Text
                + new string((char)IntConstants.GetIndex(220), (int)(diff / IntConstants.GetDouble(224) + IntConstants.GetDouble(232)));
        }

        /// <summary>
        /// Writes pending row changes back through an adapter whose select is built the same way as
        /// BulkCopyTable's fallback. It returns true only when Update completes.
        /// </summary>
        public bool UpdateTable(DataTable DataTable)
        {
            bool b = false;
            if (CheckDataBaseOpen())
            {
                try
                {
                    using (SqlDataAdapter SDA = new SqlDataAdapter(StringResources.GetString(1463) + DataTable.TableName, SqlConn))
                    {
                        using (SqlCommandBuilder SCB = new SqlCommandBuilder(SDA))
                        {
                            try
                            {
                                int rows = SDA.Update(DataTable);
                                b = true;
                            }
                            catch (Exception exp)
                            {
                                // Errors from Update are shown to the user here and never reach
                                // Err.Handler; b stays false.
                                MessageBox.Show(exp.ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reports only exceptions thrown outside the inner try, such as those from
                    // building or disposing the adapter and command builder.
                    Err.Handler(ex.ToString(), StringResources.GetString(271), IntConstants.GetIndex(248));
                }
                finally
                {
                    bool isCanClose = this.CheckDataBaseConn();
                }
            }

            return b;
        }
    }
}
