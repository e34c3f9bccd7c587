/*
 * Runs database commands for a Windows Forms program over one SqlConnection field that all of them
 * share. Each method that runs a command first calls OpenConnection, which puts a new connection
 * built from embedded text into that field and tries it. Only when that returns true does the
 * method add named parameters to a command and run it inside try. Exceptions go to the shared
 * reporting call InstanceHolder1372, or are dropped silently in a few methods, and a finally calls
 * CloseConnection. FormatTable and CenterText turn a DataTable into padded text, which BulkInsert
 * puts into its error report.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace App.Singletons
{
    /// <summary>
    /// The class is sealed and disposable. Because all command methods write the one connection
    /// field, nested calls on the same instance interact. GetValueOrSet calling SetValue, or
    /// ExecuteQuietly calling ExecuteWithTimeout, both work this way: the inner OpenConnection
    /// replaces the field, so the outer finally's CloseConnection acts on the inner connection.
    /// </summary>
    sealed class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Assigned a new object by the constructor, by TestConnection and by every OpenConnection
        /// call, each time from the same embedded string slot. CloseConnection and Dispose2 act on
        /// whatever object it holds at that moment.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Written by Dispose2 on every call from an embedded value and read only at the start of
        /// Dispose2; the command methods do not consult it.
        /// </summary>
        private bool disposed;
        public SqlDataAccess()
        {
            // Builds a connection object without trying it; the first OpenConnection or
            // TestConnection replaces it.
            InitializeConnection();
        }
        void InitializeConnection()
        {
            // Same embedded slot as TestConnection and OpenConnection, so all three build
            // connections from identical text.
            connection = Holder018.Call(EmbeddedStringReader.ReadString(1675));
        }

        /// <summary>
        /// Builds a fresh connection into the shared field and runs TagHolder on it. The returned
        /// flag comes from one embedded slot when no SqlException occurs and from another when one
        /// does. Unlike OpenConnection, it reports the failure through the shared reporting call
        /// instead of a message box. It does not call CloseConnection itself.
        /// </summary>
        public bool TestConnection()
        {
            connection = Holder018.Call(EmbeddedStringReader.ReadString(1675));
            try
            {
                TagHolder.Invoke(connection);
                return EmbeddedDataReader.ReadInt32(300) != 0;
            }
            catch (SqlException exception)
            {
                // Only SqlException is caught here, so any other exception type leaves the method.
                // The report uses the slot 1941 string and the slot 304 int.
                InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1941), EmbeddedDataReader.ReadInt32(304));
                return EmbeddedDataReader.ReadInt32(308) != 0;
            }
        }

        /// <summary>
        /// Gate used by every command method: callers run their command only when this returns
        /// true. Only SqlException is handled here. Any other exception type propagates out before
        /// the caller's try starts, so the caller's finally and CloseConnection do not run for it.
        /// </summary>
        bool OpenConnection()
        {
            connection = Holder018.Call(EmbeddedStringReader.ReadString(1675));
            try
            {
                // The slot 312 flag is returned only after TagHolder completes without throwing.
                TagHolder.Invoke(connection);
                return EmbeddedDataReader.ReadInt32(312) != 0;
            }
            catch (SqlException exception)
            {
                // The number read from the exception picks the reaction. Zero shows the message at
                // slot 1952, and the one number stored at slot 316 shows the message at slot 2049.
                // Any other nonzero number shows nothing. In every case the slot 320 flag is
                // returned.
                var errorNumber = SingletonHolder1252.Invoke(exception);
                if (errorNumber != 0)
                {
                    if (errorNumber == EmbeddedDataReader.ReadInt32(316))
                    {
                        MessageBox.Show(EmbeddedStringReader.ReadString(2049));
                    }
                }
                else
                {
                    MessageBox.Show(EmbeddedStringReader.ReadString(1952));
                }
                return EmbeddedDataReader.ReadInt32(320) != 0;
            }
        }

        /// <summary>
        /// Releases the connection through InstanceHolder080, the same call CloseConnection makes
        /// first. It does so only while disposed is false and disposing is true. The disposed flag
        /// is written afterwards on every call, outside both checks.
        /// </summary>
        protected void Dispose2(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    InstanceHolder080.Invoke(connection);
                }
            }
            disposed = EmbeddedDataReader.ReadInt32(324) != 0;
        }

        /// <summary>
        /// Runs InstanceHolder080 and then GatewayHolder on the current connection field. A
        /// SqlException from either is reported through the shared call, with its text taken by
        /// DefaultHolder091 rather than the SingletonHolder063 used elsewhere. Every caller in this
        /// class stores the returned flag in a local and never reads it.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                InstanceHolder080.Invoke(connection);
                GatewayHolder.Invoke(connection);
                return EmbeddedDataReader.ReadInt32(328) != 0;
            }
            catch (SqlException exception)
            {
                InstanceHolder1372.Call(DefaultHolder091.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(332));
                return EmbeddedDataReader.ReadInt32(336) != 0;
            }
        }

        public void Dispose()
        {
            // Dispose2 runs before FinalizeSuppressor.Call, so the connection release has already
            // been attempted when the instance is passed on.
            Dispose2(EmbeddedDataReader.ReadInt32(340) != 0);
            FinalizeSuppressor.Call(this);
        }

        /// <summary>
        /// Fills a new table by running procedureName through an adapter, then post-processes it
        /// after closing. The three parameters are added in the order id, firstValue, secondValue,
        /// each under its own embedded name. That order differs from the order of the method's
        /// arguments.
        /// </summary>
        public DataTable ExecuteDataTable(string procedureName, double firstValue = 0, double secondValue = 0, int id = 0)
        {
            // The table is created before the open check, so a failed open returns it as created
            // by Sentinel35, with no fill and no post-processing.
            DataTable result = Sentinel35.Call();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    // The adapter's command is built from procedureName and the shared connection.
                    // Parameters are then added to the command that AdapterCommandProvider reads
                    // back from the adapter, so they must come after this assignment.
                    DefaultHolder106.Invoke(adapter, SingletonHolder1032.Call(procedureName, connection));
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter firstValueParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(2136), (object)firstValue);
                    SqlParameter secondValueParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(2163), (object)secondValue);
                    // The fill runs only after all three parameters are attached.
                    int rowCount = ViewportHolder.Invoke(adapter, result);
                }
                catch (Exception exception)
                {
                    // Any exception while building or filling goes to the reporting call. The
                    // table is still returned, holding whatever rows were filled.
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(344));
                }
                finally
                {
                    // This also runs after a failed fill. The connection is closed first. The loop
                    // then walks result's collection and applies SingletonHolder0402 to each
                    // element for which InstanceHolder133 holds against the slot 352 value.
                    // Finally, InstanceHolder020 runs on the table.
                    var closed = CloseConnection();
                    // The bound is read again on every pass, so if SingletonHolder0402 changes the
                    // collection's size, the loop compares against the new count. Start and step
                    // come from slots 348 and 356.
                    for (int index = EmbeddedDataReader.ReadInt32(348); index < Sentinel57.Invoke(BindingSource.Invoke(result)); index += EmbeddedDataReader.ReadInt32(356))
                    {
                        if (InstanceHolder133.Invoke(Sentinel128.Invoke(BindingSource.Invoke(result), index), EmbeddedDataReader.ReadInt32(352)))
                        {
                            SingletonHolder0402.Invoke(Sentinel128.Invoke(BindingSource.Invoke(result), index));
                        }
                    }
                    InstanceHolder020.Invoke(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as ExecuteDataTable, but the command text is the embedded query at slot 2190
        /// and code is the only parameter. The filled table is returned without ExecuteDataTable's
        /// post-processing loop.
        /// </summary>
        public DataTable ExecuteDataTableByCode(int code)
        {
            DataTable result = Sentinel35.Call();
            string query = EmbeddedStringReader.ReadString(2190);
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    DefaultHolder106.Invoke(adapter, SingletonHolder1032.Call(query, connection));
                    // Sent under the slot 2289 name, which no other method here uses.
                    SqlParameter codeParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(2289), (object)code);
                    int rowCount = ViewportHolder.Invoke(adapter, result);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(360));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Fills a table from procedureName with two int and two string parameters. When the caller
        /// omits them, the defaults 0, 0, "" and "" are still added, so the command receives all
        /// four either way.
        /// </summary>
        public DataTable ExecuteStoredProcedureTable(string procedureName, int id = 0, int secondId = 0, string text = "", string secondText = "")
        {
            DataTable result = Sentinel35.Call();
            if (OpenConnection())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    DefaultHolder106.Invoke(adapter, SingletonHolder1032.Call(procedureName, connection));
                    // The id parameter is added under slot 1086 without keeping a reference, the
                    // same name every procedure-style method uses for its first int.
                    DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(AdapterCommandProvider.Invoke(adapter)), EmbeddedStringReader.ReadString(1155), secondText);
                    ViewportHolder.Invoke(adapter, result);
                }
                catch (Exception exception)
                {
                    // The report text joins the exception text, the slot 1182 string and
                    // procedureName, so the failing command is named in the report. Several
                    // methods below repeat this pattern.
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(364));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the command directly, without an adapter. It returns the StaticHolder20 text of
        /// whatever SingletonHolder137 yields for the command. The result stays string.Empty if the
        /// connection cannot be opened or anything in the try throws.
        /// </summary>
        public string ExecuteStoredProcedureString(string procedureName, bool returnsScalar, int id = 0, int secondId = 0, string text = "", string secondText = "")
        {
            string result = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    // The command is built from procedureName and the shared connection. Its
                    // parameters use the same four embedded names, slots 1086 to 1155, as
                    // ExecuteStoredProcedureTable.
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    // Assigned only if both calls return without throwing; otherwise the empty
                    // starting value is returned.
                    result = StaticHolder20.Call(SingletonHolder137.Invoke(command));
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(368));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs procedureName for its effect with the same four parameters as
        /// ExecuteStoredProcedureTable, and discards the int from SingletonHolder0213. A call that
        /// supplies all five arguments binds to this overload, because the eight-argument overload
        /// would then need default values.
        /// </summary>
        public void ExecuteStoredProcedure(string procedureName, int id = 0, int secondId = 0, string text = "", string secondText = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    int affectedRows = SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(372));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Adds three more string parameters, under slots 1199, 2294 and 2321, after the usual
        /// four. Slot 1199 is the same name that ExecuteUpdateProcedureWithCount and
        /// ExecuteUpdateProcedureReturningId use for thirdText.
        /// </summary>
        public void ExecuteStoredProcedure(string procedureName, int id = 0, int secondId = 0, string text = "", string secondText = "", string thirdText = "", string fourthText = "", string fifthText = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    SqlParameter thirdTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1199), thirdText);
                    SqlParameter fourthTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2294), fourthText);
                    SqlParameter fifthTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2321), fifthText);
                    // Any exception from building or running the command is caught with nothing
                    // reported, unlike in the five-argument overload. The finally still closes the
                    // connection.
                    int affectedRows = SingletonHolder0213.Invoke(command);
                }
                catch
                {
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns the int that SingletonHolder0213 gives for the command, the same call the void
        /// variants use to run theirs. If opening fails or the command throws, the slot 376
        /// starting value is returned. Callers therefore cannot tell a failure from a run that
        /// yields that same number.
        /// </summary>
        public int ExecuteProcedureRowCount(string procedureName, int id = 0, int secondId = 0, string text = "", string secondText = "")
        {
            int result = EmbeddedDataReader.ReadInt32(376);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    result = SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(380));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Sends eight string values and one int, each under its own embedded parameter name from
        /// slots 1289 to 1407, in argument order. None of them has a default, so every caller
        /// supplies all nine.
        /// </summary>
        public void ExecuteUpdateProcedure(string procedureName, string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8, int number)
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter parameter1 = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1289), value1);
                    SqlParameter parameter2 = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1308), value2);
                    SqlParameter parameter3 = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1323), value3);
                    SqlParameter parameter4 = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1332), value4);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1343), value5);
                    SqlParameter parameter6 = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1350), value6);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1371), value7);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1394), value8);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1407), (object)number);
                    int affectedRows = SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(384));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns nothing, and the int from SingletonHolder0213 is discarded. Apart from that, it
        /// differs from ExecuteStoredProcedure by a third int parameter under slot 1428 and a third
        /// string under slot 1199.
        /// </summary>
        public void ExecuteUpdateProcedureWithCount(string procedureName, int id = 0, int secondId = 0, int thirdId = 0, string text = "", string secondText = "", string thirdText = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter thirdIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1428), (object)thirdId);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    SqlParameter thirdTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1199), thirdText);
                    SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(388));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Takes the parameters of ExecuteUpdateProcedureWithCount and returns a number derived
        /// from the command's single value. The slot 392 starting value is returned if the
        /// connection fails or any step throws.
        /// </summary>
        public int ExecuteUpdateProcedureReturningId(string procedureName, bool returnsId = false, int id = 0, int secondId = 0, int thirdId = 0, string text = "", string secondText = "", string thirdText = "")
        {
            int result = EmbeddedDataReader.ReadInt32(392);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    SqlParameter thirdIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1428), (object)thirdId);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SqlParameter secondTextParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1199), thirdText);
                    // Three conversions run in turn: SingletonHolder137 reads the value,
                    // SingletonHolder063 makes it text, and ScopeHolder.Call turns that text into
                    // the int. An exception at any step leaves result unchanged and goes to the
                    // report.
                    result = ScopeHolder.Call(SingletonHolder063.Invoke(SingletonHolder137.Invoke(command)));
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), procedureName), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(396));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the embedded query at slot 2348 with five parameters. Success is reported only when
        /// the count from SingletonHolder0213 exceeds the slot 408 threshold. Otherwise, and on any
        /// exception, the slot 400 starting flag is returned.
        /// </summary>
        public bool SaveFile(string key, string name, byte[] content, string firstDetail, string secondDetail)
        {
            // This starting value is what callers see for a failed open, a thrown command or a
            // count at or below the threshold.
            bool result = EmbeddedDataReader.ReadInt32(400) != 0;
            string query = EmbeddedStringReader.ReadString(2348);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter keyParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2588), key);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2599), name);
                    // The content parameter is added with an explicit SqlDbType read from slot
                    // 404. Its value is set separately by StaticHolder19, rather than passed in
                    // the add call as the text parameters are.
                    StaticHolder19.Invoke(SingletonHolder0143.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2616), (SqlDbType)EmbeddedDataReader.ReadInt32(404)), content);
                    SqlParameter firstDetailParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2627), firstDetail);
                    SqlParameter secondDetailParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2644), secondDetail);
                    // The result changes only when the returned count is strictly greater than the
                    // threshold, so a count equal to it still returns the starting flag.
                    if (SingletonHolder0213.Invoke(command) > EmbeddedDataReader.ReadInt32(408))
                    {
                        result = EmbeddedDataReader.ReadInt32(412) != 0;
                    }
                }
                catch (Exception exception)
                {
                    // The report names the query text instead of a procedure name.
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), query), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(416));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Same shape as SaveFile, with the query at slot 2653 and four text parameters. The key
        /// argument uses the slot 2588 name that SaveFile also uses, while recordKey has its own
        /// slot 2853 name.
        /// </summary>
        public bool SaveRecord(string recordKey, string key, string value, string detail)
        {
            bool result = EmbeddedDataReader.ReadInt32(420) != 0;
            string query = EmbeddedStringReader.ReadString(2653);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter recordKeyParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2853), recordKey);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2588), key);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2874), value);
                    SqlParameter detailParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(2883), detail);
                    // The result changes only when the count strictly exceeds the slot 424
                    // threshold.
                    if (SingletonHolder0213.Invoke(command) > EmbeddedDataReader.ReadInt32(424))
                    {
                        result = EmbeddedDataReader.ReadInt32(428) != 0;
                    }
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder0973.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(1182), query), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(432));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Copies all rows of table with SqlBulkCopy over the shared connection, configured from
        /// SingletonHolder142 of the table, the same value UpdateDataTable puts into its select
        /// text. Only the write and the flag update sit inside the try. Exceptions from creating or
        /// configuring the bulk copy therefore bypass the report and CloseConnection.
        /// </summary>
        public bool BulkInsert(DataTable table)
        {
            bool result = EmbeddedDataReader.ReadInt32(436) != 0;
            if (OpenConnection())
            {
                using (SqlBulkCopy bulkCopy = StaticHolder29.Call(connection))
                {
                    VersionHolder.Invoke(bulkCopy, SingletonHolder142.Invoke(table));
                    try
                    {
                        // The flag is set only after the write returns without throwing.
                        Sentinel90.Invoke(bulkCopy, table);
                        result = EmbeddedDataReader.ReadInt32(440) != 0;
                    }
                    catch (Exception exception)
                    {
                        // The report renders the whole table through FormatTable between two
                        // embedded strings and then appends the exception text, so its length
                        // grows with the table's rows and columns.
                        InstanceHolder1372.Call(SingletonHolder1223.Call(EmbeddedStringReader.ReadString(2890), FormatTable(table), EmbeddedStringReader.ReadString(1631), SingletonHolder063.Invoke(exception)), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(444));
                    }
                    finally
                    {
                        // This finally runs inside the using block, so the connection is closed
                        // before the bulk copy object is disposed.
                        var closed = CloseConnection();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the table's changes back through a SqlDataAdapter whose select text is formatted
        /// from slot 1533 and SingletonHolder142 of the table. An object that InstanceHolder106
        /// creates from that adapter stays in scope through its using until the update has run.
        /// </summary>
        public bool UpdateDataTable(DataTable table)
        {
            bool result = EmbeddedDataReader.ReadInt32(448) != 0;
            // Like the other methods, this one has a finally calling CloseConnection.
            if (OpenConnection())
            {
                try
                {
                    // The adapter gets the shared connection, which OpenConnection has just
                    // replaced, and is disposed before the finally closes that connection.
                    using (SqlDataAdapter adapter = Sentinel27.Call(BinderHolder.Call(EmbeddedStringReader.ReadString(1533), SingletonHolder142.Invoke(table)), connection))
                    {
                        using (var commandBuilder = InstanceHolder106.Call(adapter))
                        {
                            try
                            {
                                int updatedRows = Holder062.Invoke(adapter, table);
                                result = EmbeddedDataReader.ReadInt32(452) != 0;
                            }
                            catch (Exception exception)
                            {
                                // Errors from the update itself are handled here by
                                // InstanceHolder1052, whose result is not read, and do not reach
                                // the outer catch. The result then keeps its slot 448 starting
                                // value.
                                var dialogResult = InstanceHolder1052.Call(SingletonHolder063.Invoke(exception));
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Reached for exceptions while creating the adapter or the InstanceHolder106
                    // object, or while disposing them.
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(456));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Renders the table as text in order: column widths, a header line, a separator, and one
        /// line per row, with every cell centred in its column width plus an embedded extra (slot
        /// 480 for headers, 496 for rows). For example, cells "7" and "1234" under the header "Id"
        /// give a width of 4. Every entry in that column is then centred in 4 plus the extra.
        /// </summary>
        public static string FormatTable(DataTable table)
        {
            StringBuilder builder = OutlineHolder.Call();
            // One width per column, each starting at zero, so a table with no rows takes its
            // widths from the headers alone.
            int[] widths = new int[Sentinel57.Invoke(InstanceHolder039.Invoke(table))];
            foreach (DataRow row in table.Rows)
            {
                for (int column = EmbeddedDataReader.ReadInt32(460); column < Sentinel57.Invoke(InstanceHolder039.Invoke(table)); column += EmbeddedDataReader.ReadInt32(464))
                {
                    // Cell text comes from SingletonHolder063 of the row value, the same call used
                    // to print it later, so the measured length matches the printed text.
                    int length = InstanceHolder069.Invoke(SingletonHolder063.Invoke(SingletonHolder1303.Invoke(row, column)));
                    if (widths[column] < length)
                    {
                        widths[column] = length;
                    }
                }
            }
            for (int column = EmbeddedDataReader.ReadInt32(468); column < Sentinel57.Invoke(InstanceHolder039.Invoke(table)); column += EmbeddedDataReader.ReadInt32(472))
            {
                // A header longer than every cell in its column raises that column's width to the
                // header's length.
                int headerLength = InstanceHolder069.Invoke(SingletonHolder021.Invoke(RouterHolder.Invoke(InstanceHolder039.Invoke(table), column)));
                if (widths[column] < headerLength)
                {
                    widths[column] = headerLength;
                }
            }
            for (int column = EmbeddedDataReader.ReadInt32(476); column < Sentinel57.Invoke(InstanceHolder039.Invoke(table)); column += EmbeddedDataReader.ReadInt32(484))
            {
                string columnName = SingletonHolder021.Invoke(RouterHolder.Invoke(InstanceHolder039.Invoke(table), column));
                // Each header is centred and then wrapped by the slot 1664 format, the same one
                // the row cells use, so header and cell positions line up.
                builder.Append(BinderHolder.Call(EmbeddedStringReader.ReadString(1664), CenterText(columnName, widths[column] + EmbeddedDataReader.ReadInt32(480))));
            }
            // The separator is the slot 1667 string, then a run of the slot 488 character, then
            // the slot 1672 string. The run's count comes from StaticHolder35 of the builder as it
            // stands after the headers.
            builder.Append(SingletonHolder0973.Call(EmbeddedStringReader.ReadString(1667), InstanceHolder119.Call((char)EmbeddedDataReader.ReadInt32(488), StaticHolder35.Invoke(builder)), EmbeddedStringReader.ReadString(1672)));
            foreach (DataRow row in table.Rows)
            {
                for (int column = EmbeddedDataReader.ReadInt32(492); column < Sentinel57.Invoke(InstanceHolder039.Invoke(table)); column += EmbeddedDataReader.ReadInt32(500))
                {
                    string cellText = SingletonHolder063.Invoke(SingletonHolder1303.Invoke(row, column));
                    builder.Append(BinderHolder.Call(EmbeddedStringReader.ReadString(1664), CenterText(cellText, widths[column] + EmbeddedDataReader.ReadInt32(496))));
                }
                // The slot 1667 string ends each row, the same string that starts the separator.
                builder.Append(EmbeddedStringReader.ReadString(1667));
            }
            return SingletonHolder063.Invoke(builder);
        }

        /// <summary>
        /// Pads text on both sides to reach width, with padding equal to width minus the text
        /// length. The left run of the slot 504 character uses padding divided by the slot 508 int,
        /// with integer division. The right run of the slot 512 character uses padding divided by
        /// the slot 516 double plus the slot 524 double, cast to int. For example, width 10 and a
        /// four-character text give a padding of 6 for the two counts to share.
        /// </summary>
        static string CenterText(string text, int width)
        {
            int padding = width - InstanceHolder069.Invoke(text);
            return SingletonHolder0973.Call(InstanceHolder119.Call((char)EmbeddedDataReader.ReadInt32(504), padding / EmbeddedDataReader.ReadInt32(508)), text, InstanceHolder119.Call((char)EmbeddedDataReader.ReadInt32(512), (int)(padding / (double)EmbeddedDataReader.ReadDouble(516) + EmbeddedDataReader.ReadDouble(524))));
        }

        /// <summary>
        /// Looks up one value by name with the embedded query at slot 2939 and returns its text via
        /// StaticHolder20. The result is string.Empty when the connection fails or the command
        /// throws.
        /// </summary>
        public string GetValue(string name)
        {
            string query = EmbeddedStringReader.ReadString(2939);
            string value = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter nameParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3030), name);
                    value = StaticHolder20.Call(SingletonHolder137.Invoke(command));
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(532));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return value;
        }

        /// <summary>
        /// Reads like GetValue, with the same query and parameter name. When Holder094 holds for
        /// the value read and setIfEmpty is true, it stores defaultValue through SetValue and
        /// returns defaultValue.
        /// </summary>
        public string GetValueOrSet(string name, string defaultValue, bool setIfEmpty = false)
        {
            string query = EmbeddedStringReader.ReadString(2939);
            string value = string.Empty;
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter nameParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3030), name);
                    value = StaticHolder20.Call(SingletonHolder137.Invoke(command));
                    // The single & evaluates Holder094 even when setIfEmpty is false; both
                    // operands must be true for a write.
                    if (Holder094.Call(value) & setIfEmpty)
                    {
                        try
                        {
                            // SetValue opens its own connection into the shared field and closes
                            // it in its own finally, so this method's finally closes that same
                            // field again. SetValue catches errors from its own command, so the
                            // catch below sees only what escapes SetValue.
                            SetValue(name, defaultValue);
                            value = defaultValue;
                        }
                        catch
                        {
                            value = string.Empty;
                        }
                    }
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(536));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return value;
        }

        /// <summary>
        /// Writes value under name with the embedded query at slot 3039. The count from
        /// SingletonHolder0213 is not checked, so callers cannot tell whether any row changed.
        /// </summary>
        public void SetValue(string name, string value)
        {
            string query = EmbeddedStringReader.ReadString(3039);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter nameParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3030), name);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3175), value);
                    int affectedRows = SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(540));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Works like the five-argument ExecuteStoredProcedure but applies timeout to the command
        /// through SingletonHolder018, with 600 as the default. Its report omits the procedure
        /// name.
        /// </summary>
        public void ExecuteWithTimeout(string procedureName, int id = 0, int secondId = 0, string text = "", string secondText = "", int timeout = 600)
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter secondIdParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1107), (object)secondId);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1155), secondText);
                    // Set before the run call so that it applies to this execution.
                    SingletonHolder018.Invoke(command, timeout);
                    int affectedRows = SingletonHolder0213.Invoke(command);
                }
                catch (Exception exception)
                {
                    InstanceHolder1372.Call(SingletonHolder063.Invoke(exception), EmbeddedStringReader.ReadString(341), EmbeddedDataReader.ReadInt32(544));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs procedureName with only the id and text parameters. If anything in the try throws,
        /// it falls back to ExecuteWithTimeout with the procedure name at slot 3186, the same id
        /// and text, and secondId and timeout from slots 548 and 552. The first error is not
        /// reported.
        /// </summary>
        public void ExecuteQuietly(string procedureName, int id = 0, string text = "")
        {
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(procedureName, connection);
                    SqlParameter idParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1086), (object)id);
                    SqlParameter textParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(1128), text);
                    SingletonHolder0213.Invoke(command);
                }
                catch
                {
                    // The fallback opens and closes its own connection through the shared field,
                    // so the finally below closes that field again. Errors in the fallback are
                    // reported by ExecuteWithTimeout's own catch.
                    ExecuteWithTimeout(EmbeddedStringReader.ReadString(3186), id, EmbeddedDataReader.ReadInt32(548), text, "", EmbeddedDataReader.ReadInt32(552));
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Writes data for key with the embedded query at slot 3342, together with a value that
        /// SingletonHolder0423.Call produces at run time. The binary parameter gets its SqlDbType
        /// from slot 560 and its value through StaticHolder19.
        /// </summary>
        public bool UpdateBlob(string key, byte[] data)
        {
            bool result = EmbeddedDataReader.ReadInt32(556) != 0;
            string query = EmbeddedStringReader.ReadString(3342);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter keyParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3558), key);
                    SqlParameter dateParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3575), (object)SingletonHolder0423.Call());
                    StaticHolder19.Invoke(SingletonHolder0143.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3592), (SqlDbType)EmbeddedDataReader.ReadInt32(560)), data);
                    // Exceptions are caught silently below, so a failure and a count at or below
                    // the slot 564 threshold both return the slot 556 starting flag.
                    if (SingletonHolder0213.Invoke(command) > EmbeddedDataReader.ReadInt32(564))
                    {
                        result = EmbeddedDataReader.ReadInt32(568) != 0;
                    }
                }
                catch
                {
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps and parameter names as UpdateBlob (slots 3558, 3575 and 3592). It
        /// differs only in the query at slot 3609 and in the embedded slots for the type, threshold
        /// and flags. Errors are likewise caught without any report, and the connection is closed
        /// in finally.
        /// </summary>
        public bool UpdateBlobQuietly(string key, byte[] data)
        {
            bool result = EmbeddedDataReader.ReadInt32(572) != 0;
            string query = EmbeddedStringReader.ReadString(3609);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = SingletonHolder1032.Call(query, connection);
                    SqlParameter keyParameter = DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3558), key);
                    DefaultHolder047.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3575), (object)SingletonHolder0423.Call());
                    // The binary parameter's SqlDbType is read from slot 576 and its value is set
                    // by StaticHolder19, as in UpdateBlob.
                    StaticHolder19.Invoke(SingletonHolder0143.Invoke(Holder123.Invoke(command), EmbeddedStringReader.ReadString(3592), (SqlDbType)EmbeddedDataReader.ReadInt32(576)), data);
                    if (SingletonHolder0213.Invoke(command) > EmbeddedDataReader.ReadInt32(580))
                    {
                        result = EmbeddedDataReader.ReadInt32(584) != 0;
                    }
                }
                catch
                {
                }
                finally
                {
                    var closed = CloseConnection();
                }
            }
            return result;
        }
    }
}
