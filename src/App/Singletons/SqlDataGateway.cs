/*
 * Runs SQL Server work through one shared SqlConnection field. Each public method rebuilds and
 * opens that connection, runs one command, adapter fill, adapter update or bulk copy, and closes
 * it again in a finally block. When the open fails, the method returns a default value (an empty
 * table, an empty string, zero or false) and runs nothing. Most failures during the work are
 * reported through one shared error-reporting call, then the method returns whatever it has built
 * so far. FormatTableAsText and PadWithTabs turn a DataTable into column-aligned text, which the
 * bulk-copy error path puts into its error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace App.Singletons
{
    /// <summary>
    /// Every database call sets the connection field to a new object and then tears it down, so
    /// calls on one instance must not overlap. Dispose applies the teardown call once more to
    /// whatever connection the field holds last.
    /// </summary>
    internal sealed class SqlDataGateway : IDisposable
    {
        /// <summary>
        /// Assigned by the constructor, by TestConnection and by OpenConnection, each time from the
        /// same embedded string. It is never null after construction.
        /// </summary>
        private SqlConnection connection = null;
        /// <summary>
        /// Set by ReleaseResources so that repeated Dispose calls run the teardown step only once.
        /// </summary>
        private bool disposed;
        public SqlDataGateway()
        {
            // The connection object is built here but not opened; each operation replaces it
            // before opening.
            InitializeConnection();
        }
        private void InitializeConnection()
        {
            connection = Holder018.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(71));
        }
        /// <summary>
        /// Reports whether a fresh connection can be opened. The connection is left open on
        /// success, and the field keeps the new object either way.
        /// </summary>
        public bool TestConnection()
        {
            connection = Holder018.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(71));
            try
            {
                // A bare catch turns any exception, not only SqlException, into a false result.
                TagHolder.c65b74b6c807321bdb9bcf4bd96232f9a(connection);
                return 0 != 1;
            }
            catch
            {
                return 0 != 0;
            }
        }
        /// <summary>
        /// Unlike TestConnection, this catches only SqlException. Any other exception from building
        /// or opening the connection leaves this method. Every caller invokes it outside its own
        /// try block, so that exception reaches the caller of the public method.
        /// </summary>
        private bool OpenConnection()
        {
            connection = Holder018.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(71));
            try
            {
                TagHolder.c65b74b6c807321bdb9bcf4bd96232f9a(connection);
                return 0 != 1;
            }
            catch (SqlException)
            {
                return 0 != 0;
            }
        }
        /// <summary>
        /// Applies the teardown call to the connection only on the first call and only when
        /// disposing is true. A call with disposing false still sets the flag, so a later call with
        /// true does nothing.
        /// </summary>
        protected void ReleaseResources(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    InstanceHolder080.c65b74b6c807321bdb9bcf4bd96232f9a(connection);
                }
            }
            // The flag is set after the check on every path, which makes every later call a no-op.
            disposed = 0 != 1;
        }
        /// <summary>
        /// Called from the finally block of every operation, so the connection is released whether
        /// the work succeeded or threw. Only SqlException is caught here; the bool result is
        /// ignored or discarded by every caller.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                InstanceHolder080.c65b74b6c807321bdb9bcf4bd96232f9a(connection);
                // A second teardown call on the same connection follows the first one.
                GatewayHolder.c65b74b6c807321bdb9bcf4bd96232f9a(connection);
                return 0 != 1;
            }
            catch (SqlException e)
            {
                // The exception's text goes to the shared error-reporting call with an embedded
                // string and an embedded number. The same string index 341 is used at every report
                // site, while the number index differs per site.
                InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(DefaultHolder091.c65b74b6c807321bdb9bcf4bd96232f9a(e), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(76));
                return 0 != 0;
            }
        }
        /// <summary>
        /// Disposing with true releases the connection, and then the finalization-suppression call
        /// runs on this instance.
        /// </summary>
        public void Dispose()
        {
            ReleaseResources(0 != 1);
            FinalizeSuppressor.c8cd5423c65935eecadbc313423cb9d11(this);
        }
        /// <summary>
        /// Fills a table from a fixed embedded query that takes one named parameter bound to
        /// parameterValue. The table is created before the open, so a failed open or a failed fill
        /// still returns a table (empty, or as far as it was filled) and never null.
        /// </summary>
        public DataTable QueryTable(string parameterValue)
        {
            string query = EmbeddedStringReader.ReadString(350);
            DataTable table = Sentinel35.c8cd5423c65935eecadbc313423cb9d11();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = Holder068.c8cd5423c65935eecadbc313423cb9d11();
                    // The command built from the query text and the connection becomes the
                    // adapter's select command, which the next line then reaches through the
                    // adapter.
                    DefaultHolder106.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(query, connection));
                    // The parameter is added to the select command's parameter collection under an
                    // embedded name. The returned SqlParameter is not used afterwards.
                    SqlParameter parameter = DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(AdapterCommandProvider.c65b74b6c807321bdb9bcf4bd96232f9a(adapter)), EmbeddedStringReader.ReadString(488), parameterValue);
                    // The int result of the fill call is kept in a local and not returned; callers
                    // see only the table.
                    int rowCount = ViewportHolder.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                }
                catch (Exception ee)
                {
                    // Errors are reported rather than rethrown, so callers cannot tell an error
                    // from a query that returned no rows.
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ee), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(88));
                }
                finally
                {
                    // Runs after the fill or after the error report, so the connection is torn
                    // down before the table is returned.
                    bool closed = CloseConnection();
                }
            }
            return table;
        }
        /// <summary>
        /// Same shape as QueryTable, with a different embedded query and parameter name. An
        /// embedded string is applied to the table before the connection is opened, so the table
        /// carries it even when the open fails.
        /// </summary>
        public DataTable QueryTableAndBind(string parameterValue)
        {
            string query = EmbeddedStringReader.ReadString(513);
            DataTable table = Sentinel35.c8cd5423c65935eecadbc313423cb9d11();
            DualHolder048.c65b74b6c807321bdb9bcf4bd96232f9a(table, EmbeddedStringReader.ReadString(606));
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = Holder068.c8cd5423c65935eecadbc313423cb9d11();
                    DefaultHolder106.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(query, connection));
                    SqlParameter parameter = DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(AdapterCommandProvider.c65b74b6c807321bdb9bcf4bd96232f9a(adapter)), EmbeddedStringReader.ReadString(629), parameterValue);
                    int rowCount = ViewportHolder.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                }
                catch (Exception ee)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ee), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(92));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return table;
        }
        /// <summary>
        /// Uses the same parameter name as QueryTableAndBind but a different embedded query, and
        /// applies no embedded string to the table.
        /// </summary>
        public DataTable QueryTableByParam(string parameterValue)
        {
            string query = EmbeddedStringReader.ReadString(640);
            DataTable table = Sentinel35.c8cd5423c65935eecadbc313423cb9d11();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = Holder068.c8cd5423c65935eecadbc313423cb9d11();
                    DefaultHolder106.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(query, connection));
                    DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(AdapterCommandProvider.c65b74b6c807321bdb9bcf4bd96232f9a(adapter)), EmbeddedStringReader.ReadString(629), parameterValue);
                    int rowCount = ViewportHolder.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                }
                catch (Exception ee)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ee), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(96));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return table;
        }
        /// <summary>
        /// The procedureName text becomes the command text. Four parameters are always sent, so
        /// defaults go out as 0, 0, "" and "" rather than being left off. For example,
        /// ExecuteQueryTable(name, 3) sends 3, 0, "" and "".
        /// </summary>
        public DataTable ExecuteQueryTable(string procedureName, int typeId = 0, int id = 0, string beginDate = "", string endDate = "")
        {
            DataTable table = Sentinel35.c8cd5423c65935eecadbc313423cb9d11();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = Holder068.c8cd5423c65935eecadbc313423cb9d11();
                    DefaultHolder106.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection));
                    // Casting the int to object binds it through the value-taking Add overload
                    // rather than the one that takes a SqlDbType.
                    adapter.SelectCommand.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)(typeId)));
                    adapter.SelectCommand.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)(id)));
                    // The dates are passed as the strings given, with no parsing, so any
                    // conversion happens on the server side.
                    adapter.SelectCommand.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    adapter.SelectCommand.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    int rowCount = ViewportHolder.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                }
                catch (Exception ex)
                {
                    // The reported message joins the exception text, an embedded string and the
                    // procedure name, so the log shows which command failed.
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(100));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return table;
        }
        /// <summary>
        /// Sends the same four parameters as ExecuteQueryTable and converts the command's single
        /// result to a string. The flag argument plays no part in the work. The result stays
        /// string.Empty if the open fails or the call throws.
        /// </summary>
        public string ExecuteQueryString(string procedureName, bool flag, int typeId = 0, int id = 0, string beginDate = "", string endDate = "")
        {
            string result = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)(typeId)));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)(id)));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    // The command's result is converted to string by a helper call before it is
                    // stored.
                    result = StaticHolder20.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder137.c65b74b6c807321bdb9bcf4bd96232f9a(command));
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(104));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return result;
        }
        /// <summary>
        /// Like ExecuteNonQuery but with a fifth string parameter, extra. The count the execution
        /// returns is kept in a local and dropped.
        /// </summary>
        public void ExecuteProcedure(string procedureName, int typeId = 0, int id = 0, string beginDate = "", string endDate = "", string extra = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)typeId));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)id));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1199), extra);
                    // Exec
                    int affected = SingletonHolder0213.c65b74b6c807321bdb9bcf4bd96232f9a(command);
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(108));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Builds SQL text at run time from the row's table and columns. Every column except
        /// keyColumn contributes a text fragment and a parameter of the same name bound to that
        /// column's value in the row. The key column is added last as its own fragment and
        /// parameter. The key column must exist in the row's table, because its value is looked up
        /// by name.
        /// </summary>
        public void InsertRow(DataRow row, string keyColumn)
        {
            if (OpenConnection())
            {
                try
                {
                    // The command starts with no text; its connection is set by hand, and its text
                    // is assigned only after all fragments are appended.
                    SqlCommand command = SingletonHolder144.c8cd5423c65935eecadbc313423cb9d11();
                    command.Connection = connection;
                    StringBuilder builder = OutlineHolder.c8cd5423c65935eecadbc313423cb9d11();
                    // The opening fragment wraps the string form of the row's table between two
                    // embedded strings.
                    DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1226), SingletonHolder063.Invoke(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row)), EmbeddedStringReader.ReadString(1241)));
                    // Loops over the row's table's columns by index; the count is read again on
                    // every pass.
                    for (int i = 0; i < Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row))); i++)
                    {
                        // A column whose name equals keyColumn, as judged by the comparison call,
                        // is skipped here and handled after the loop.
                        if (!Holder035.Invoke(SingletonHolder063.Invoke(SingletonHolder021.c65b74b6c807321bdb9bcf4bd96232f9a(RouterHolder.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row)), i))), keyColumn))
                        {
                            string columnName = SingletonHolder063.Invoke(SingletonHolder021.c65b74b6c807321bdb9bcf4bd96232f9a(RouterHolder.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row)), i)));
                            // Only the column at the last index gets the closing terminator
                            // (1266); every other column gets the separating terminator (1269).
                            // When the key column is last, no fragment ends with the closing
                            // terminator.
                            if (i == Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row))) - 1)
                            {
                                DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, StaticHolder107.c8cd5423c65935eecadbc313423cb9d11(new string[] { EmbeddedStringReader.ReadString(1252), columnName, EmbeddedStringReader.ReadString(1255), columnName, EmbeddedStringReader.ReadString(1266) }));
                                // The parameter name is the bare column name, the same string that
                                // is put into the fragment next to it.
                                DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(command), columnName, SingletonHolder0552.Invoke(row, columnName));
                            }
                            else
                            {
                                DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, StaticHolder107.c8cd5423c65935eecadbc313423cb9d11(new string[] { EmbeddedStringReader.ReadString(1252), columnName, EmbeddedStringReader.ReadString(1255), columnName, EmbeddedStringReader.ReadString(1269) }));
                                SqlParameter parameter = DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(command), columnName, SingletonHolder0552.Invoke(row, columnName));
                            }
                        }
                    }
                    // The key fragment names keyColumn twice around an embedded string, in the
                    // same layout as the column fragments.
                    DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, SingletonHolder1223.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1274), keyColumn, EmbeddedStringReader.ReadString(1255), keyColumn));
                    // The key value is read through the column found by looking up keyColumn in
                    // the table's columns and taking its name.
                    DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(command), keyColumn, SingletonHolder0552.Invoke(row, SingletonHolder063.Invoke(SingletonHolder021.c65b74b6c807321bdb9bcf4bd96232f9a(ColumnNameProvider.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(StaticHolder135.c65b74b6c807321bdb9bcf4bd96232f9a(row)), keyColumn)))));
                    // The command text is built from the builder only now, after every parameter
                    // has been added.
                    command.CommandText = SingletonHolder063.Invoke(builder);
                    // Exec
                    SingletonHolder137.c65b74b6c807321bdb9bcf4bd96232f9a(command);
                }
                catch (Exception ex)
                {
                    // Errors here go to a different reporting call that takes only the exception's
                    // text, without the string and number the other methods pass.
                    InstanceHolder0252.c8cd5423c65935eecadbc313423cb9d11(DefaultHolder091.c65b74b6c807321bdb9bcf4bd96232f9a(ex));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Returns the count from the execution call, or 0 when the open fails or the call throws.
        /// </summary>
        public int ExecuteNonQuery(string procedureName, int typeId = 0, int id = 0, string beginDate = "", string endDate = "")
        {
            int affected = 0;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)(typeId)));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)(id)));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    affected = SingletonHolder0213.c65b74b6c807321bdb9bcf4bd96232f9a(command);
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(176));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return affected;
        }
        /// <summary>
        /// Binds eight strings and one int under nine separate embedded parameter names and runs
        /// the command for its side effect only.
        /// </summary>
        public void ExecuteWithParams(string procedureName, string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8, int number)
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1289), value1);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1308), value2);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1323), value3);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1332), value4);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1343), value5);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1350), value6);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1371), value7);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1394), value8);
                    // The int is cast to object so it binds through the value overload, as in the
                    // other methods.
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1407), ((object)number));
                    // Exec
                    SingletonHolder0213.c65b74b6c807321bdb9bcf4bd96232f9a(command);
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(180));
                }
                finally
                {
                    bool closed = CloseConnection();
                }
            }
        }
        /// <summary>
        /// Like ExecuteProcedure with a subId parameter added. A call such as
        /// ExecuteWithParams(name, 5) binds here, because the second argument is an int and the
        /// bool overload cannot take it.
        /// </summary>
        public void ExecuteWithParams(string procedureName, int typeId = 0, int id = 0, int subId = 0, string beginDate = "", string endDate = "", string extra = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)typeId));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)id));
                    // subId uses its own embedded parameter name; the other five reuse the names
                    // shared with the methods above.
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1428), ((object)subId));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1199), extra);
                    // Exec
                    int affected = SingletonHolder0213.c65b74b6c807321bdb9bcf4bd96232f9a(command);
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(184));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// Runs a fixed embedded command with one parameter bound to name and turns its result into
        /// an int through its string form. The result is 0 when the open fails or anything throws.
        /// </summary>
        public int LookupIdByName(string name)
        {
            int id = 0;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1449), connection);
                    SqlParameter parameter = DefaultHolder047.c65b74b6c807321bdb9bcf4bd96232f9a(Holder123.c65b74b6c807321bdb9bcf4bd96232f9a(command), EmbeddedStringReader.ReadString(1514), name);
                    // The result is converted to string and then to int, so a result that does not
                    // convert lands in the catch below.
                    id = ScopeHolder.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(SingletonHolder137.c65b74b6c807321bdb9bcf4bd96232f9a(command)));
                }
                catch
                {
                    // The bare catch swallows the error without reporting it; the finally block
                    // still closes the connection before the 0 goes back.
                    return id;
                }
                finally
                {
                    bool closed = CloseConnection();
                }
                return id;
            }
            return id;
        }
        /// <summary>
        /// Passing a bool as the second argument, for example ExecuteWithParams(name, true, 1),
        /// selects this overload, which returns the command's result as an int. The flag itself
        /// plays no part in the work.
        /// </summary>
        public int ExecuteWithParams(string procedureName, bool flag = false, int typeId = 0, int id = 0, int subId = 0, string beginDate = "", string endDate = "", string extra = "")
        {
            int result = 0;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.c8cd5423c65935eecadbc313423cb9d11(procedureName, connection);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1086), ((object)typeId));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1107), ((object)id));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1428), ((object)subId));
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1128), beginDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1155), endDate);
                    command.Parameters.Add(EmbeddedStringReader.ReadString(1199), extra);
                    // Exec
                    result = ScopeHolder.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(SingletonHolder137.c65b74b6c807321bdb9bcf4bd96232f9a(command)));
                }
                catch (Exception ex)
                {
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(196));
                    // The result is still 0 here, since the assignment above did not complete; the
                    // finally block runs before the return.
                    return result;
                }
                finally
                {
                    bool closed = CloseConnection();
                }
                return result;
            }
            return result;
        }
        /// <summary>
        /// Tries a bulk copy of the table into the server table of the same name, then on failure
        /// falls back to an adapter update driven by a command builder. The result is true if
        /// either path finished. It is false when the open fails or both paths throw.
        /// </summary>
        public bool BulkCopyTable(DataTable table)
        {
            bool succeeded = 0 != 0;
            if (OpenConnection())
            {
                // The bulk copier is created on the connection just opened and is disposed by the
                // outer finally block.
                SqlBulkCopy bulkCopy = StaticHolder29.c8cd5423c65935eecadbc313423cb9d11(connection);
                try
                {
                    // The destination is taken from the table's own name, so the DataTable must be
                    // named after the target table.
                    VersionHolder.c65b74b6c807321bdb9bcf4bd96232f9a(bulkCopy, SingletonHolder142.c65b74b6c807321bdb9bcf4bd96232f9a(table));
                    try
                    {
                        // Any exception from the write, not only SqlException, sends control to
                        // the fallback path.
                        Sentinel90.c65b74b6c807321bdb9bcf4bd96232f9a(bulkCopy, table);
                        succeeded = 0 != 1;
                    }
                    catch
                    {
                        // try the second time, something is screw up!
                        // but go at the command itself this time
                        try
                        {
                            // The fallback select text is an embedded string joined with the table
                            // name. The command builder derives its statements from that select.
                            SqlDataAdapter adapter = Sentinel27.c8cd5423c65935eecadbc313423cb9d11(BinderHolder.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1533), SingletonHolder142.c65b74b6c807321bdb9bcf4bd96232f9a(table)), connection);
                            try
                            {
                                // The command builder and the adapter are each disposed in their
                                // own finally block, inner one first.
                                SqlCommandBuilder commandBuilder = InstanceHolder106.c8cd5423c65935eecadbc313423cb9d11(adapter);
                                try
                                {
                                    // this one is not fast but it will work ... theoritically
                                    Holder062.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                                    succeeded = 0 != 1;
                                }
                                finally
                                {
                                    if (commandBuilder != null)
                                    {
                                        StreamCloser.Invoke(commandBuilder);
                                    }
                                }
                            }
                            finally
                            {
                                if (adapter != null)
                                {
                                    StreamCloser.Invoke(adapter);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // When the fallback also fails, the message holds the whole table
                            // rendered by FormatTableAsText plus the exception text, so a large
                            // table makes a large message.
                            InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder1223.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1562), FormatTableAsText(table), EmbeddedStringReader.ReadString(1631), SingletonHolder063.Invoke(e)), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(212));
                        }
                    }
                    finally
                    {
                        // Connection teardown runs here, before the bulk copier is disposed in the
                        // outer finally block.
                        bool closed = CloseConnection();
                    }
                }
                finally
                {
                    // The null check cannot fail after a successful constructor call, but it keeps
                    // the disposal step the same as the others.
                    if (bulkCopy != null)
                    {
                        StreamCloser.Invoke(bulkCopy);
                    }
                }
            }
            return succeeded;
        }
        /// <summary>
        /// Makes two passes over the rows. The first finds, for each column, the longest value
        /// text, then raises it to the header name's length if that is longer. The second writes
        /// every value padded by PadWithTabs to that width plus one. A header row and a separator
        /// line come between the two passes. A table with no rows yields only the header and
        /// separator.
        /// </summary>
        public static string FormatTableAsText(DataTable table)
        {
            StringBuilder builder = OutlineHolder.c8cd5423c65935eecadbc313423cb9d11();
            // One width slot per column, all starting at zero and filled in by the two loops that
            // follow.
            int[] widths = new int[Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table))];
            // find out the different maximum byesize for each column in the DataTable
            IEnumerator enumerator = SingletonHolder1362.c65b74b6c807321bdb9bcf4bd96232f9a(BindingSource.c65b74b6c807321bdb9bcf4bd96232f9a(table));
            try
            {
                // The first pass only measures; nothing is appended to the builder until widths
                // are final.
                while (SpoolHolder.c65b74b6c807321bdb9bcf4bd96232f9a(enumerator))
                {
                    DataRow row = (DataRow)Holder108.c65b74b6c807321bdb9bcf4bd96232f9a(enumerator);
                    for (int column = 0; column < Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table)); column++)
                    {
                        // A value's length is that of its string form, which is the same form the
                        // second pass writes out.
                        int length = InstanceHolder069.Invoke(SingletonHolder063.Invoke(SingletonHolder1303.c65b74b6c807321bdb9bcf4bd96232f9a(row, column)));
                        if (widths[column] < length)
                        {
                            widths[column] = length;
                        }
                    }
                }
            }
            finally
            {
                // The enumerator is disposed only if it implements IDisposable, the same check a
                // foreach loop makes.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    StreamCloser.Invoke(disposable);
                }
            }
            // widen each column to fit its header name
            for (int column = 0; column < Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table)); column++)
            {
                // Example: with values of lengths 3 and 7 and a header of length 9, the width ends
                // at 9, and the padding call below gets 10.
                int headerLength = InstanceHolder069.Invoke(SingletonHolder021.c65b74b6c807321bdb9bcf4bd96232f9a(RouterHolder.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table), column)));
                if (widths[column] < headerLength)
                {
                    widths[column] = headerLength;
                }
            }
            // Each header name is written after an embedded string and padded to its column width
            // plus one. The separator line that follows repeats one character read from embedded
            // data as many times as the builder's length so far, between two embedded strings.
            for (int column = 0; column < Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table)); column++)
            {
                string text = SingletonHolder021.c65b74b6c807321bdb9bcf4bd96232f9a(RouterHolder.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table), column));
                // separate the header names with tabs as delimiter assume maximum number of bytes for padding
                DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, BinderHolder.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1664), PadWithTabs(text, widths[column] + 1)));
            }
            // separate header from row data with a new line character
            DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1667), InstanceHolder119.c8cd5423c65935eecadbc313423cb9d11((char)EmbeddedDataReader.ReadInt32(244), StaticHolder35.c65b74b6c807321bdb9bcf4bd96232f9a(builder)), EmbeddedStringReader.ReadString(1672)));
            // only iterate through the data table for the second time, since we already have the column names incremened to the max
            enumerator = SingletonHolder1362.c65b74b6c807321bdb9bcf4bd96232f9a(BindingSource.c65b74b6c807321bdb9bcf4bd96232f9a(table));
            // This second enumeration starts fresh over the same rows, so the widths found in the
            // first pass apply to every value written here.
            try
            {
                while (SpoolHolder.c65b74b6c807321bdb9bcf4bd96232f9a(enumerator))
                {
                    DataRow row = (DataRow)Holder108.c65b74b6c807321bdb9bcf4bd96232f9a(enumerator);
                    for (int column = 0; column < Sentinel57.c65b74b6c807321bdb9bcf4bd96232f9a(InstanceHolder039.c65b74b6c807321bdb9bcf4bd96232f9a(table)); column++)
                    {
                        // Because every width is at least the value's length, the padding passed
                        // below is always at least 1.
                        string text = SingletonHolder063.Invoke(SingletonHolder1303.c65b74b6c807321bdb9bcf4bd96232f9a(row, column));
                        DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, BinderHolder.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1664), PadWithTabs(text, widths[column] + 1)));
                    }
                    // separate data by a new line character
                    DefaultHolder068.c65b74b6c807321bdb9bcf4bd96232f9a(builder, EmbeddedStringReader.ReadString(1667));
                }
            }
            finally
            {
                // Same disposal rule as after the first pass.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    StreamCloser.Invoke(disposable);
                }
            }
            // Returns all the text built so far, header and rows together.
            return SingletonHolder063.Invoke(builder);
        }
        /// <summary>
        ///Repeating "pad" to make a string at desired width
        ///</summary>
        private static string PadWithTabs(string text, int width)
        {
            // The padding is split as padding/4 tabs before the text and (int)(padding/4.0 + 0.75)
            // tabs after it. For padding 7 this gives 1 tab before and (int)2.5 = 2 tabs after.
            // For padding 1 it gives 0 before and 1 after, so every value ends with at least one
            // tab.
            int padding = width - InstanceHolder069.Invoke(text);
            // tabs unicode = \u0009
            return SingletonHolder0973.c8cd5423c65935eecadbc313423cb9d11(InstanceHolder119.c8cd5423c65935eecadbc313423cb9d11((char)0x9, padding / 4), text, InstanceHolder119.c8cd5423c65935eecadbc313423cb9d11((char)0x9, (int)(padding / (double)4 + .75)));
        }
        /// <summary>
        /// Writes the table's changes through an adapter whose select text is an embedded string
        /// joined with the table name, using a command builder to derive the write commands.
        /// Returns true only when the update call completes.
        /// </summary>
        public bool UpdateTable(DataTable table)
        {
            bool succeeded = 0 != 0;
            if (OpenConnection())
            {
                try
                {
                    // Errors while building the adapter or the command builder reach the outer
                    // catch and go to the shared error-reporting call.
                    SqlDataAdapter adapter = Sentinel27.c8cd5423c65935eecadbc313423cb9d11(BinderHolder.c8cd5423c65935eecadbc313423cb9d11(EmbeddedStringReader.ReadString(1533), SingletonHolder142.c65b74b6c807321bdb9bcf4bd96232f9a(table)), connection);
                    try
                    {
                        // The builder has to exist before the update, because the adapter has no
                        // write commands of its own here.
                        SqlCommandBuilder commandBuilder = InstanceHolder106.c8cd5423c65935eecadbc313423cb9d11(adapter);
                        try
                        {
                            // this one is not fast but it will work ... theoritically
                            Holder062.c65b74b6c807321bdb9bcf4bd96232f9a(adapter, table);
                            succeeded = 0 != 1;
                        }
                        catch (Exception ex)
                        {
                            // Errors from the update itself are shown through a call that returns
                            // a DialogResult, rather than being logged. The result is stored and
                            // not used, and succeeded stays false.
                            DialogResult answer = InstanceHolder1052.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex));
                        }
                        finally
                        {
                            if (commandBuilder != null)
                            {
                                StreamCloser.Invoke(commandBuilder);
                            }
                        }
                    }
                    finally
                    {
                        if (adapter != null)
                        {
                            StreamCloser.Invoke(adapter);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catch sees only errors raised outside the inner catch, such as failures
                    // while creating the adapter or the builder.
                    InstanceHolder1372.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder063.Invoke(ex), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(296));
                }
                finally
                {
                    CloseConnection();
                }
            }
            return succeeded;
        }
    }
}
