/*
 * Wraps a QuickBooksConnection for running queries, commands and schema reads against a connection
 * string that InstanceHolder1403 supplies. Every public operation follows the same path: it builds
 * a fresh connection into the shared _connection field with OpenConnection or
 * OpenDefaultConnection, works only if that open reports success, and calls CloseConnection in a
 * finally block. Because each call replaces _connection, calls on one instance must not overlap.
 * Failures are caught inside each method and routed to message, logging or handler helpers instead
 * of being thrown, so callers learn of failure only through a return value or an empty result.
 */
using System.Data;
using System.Data.CData.QuickBooks;
using System;
using System.Text;
using System.Windows.Forms;

namespace Singletons
{
    internal sealed partial class QuickBooksGateway : IDisposable
    {
        #region Variable Declaration

        /// <summary>
        /// Holds the connection of the operation in progress; it is reassigned on every open, so it
        /// is only meaningful between an open and the matching CloseConnection.
        /// </summary>
        private QuickBooksConnection _connection;
        /// <summary>
        /// Set by ReleaseResources; the close inside it runs only while this is still false.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// The connection created here is not opened; each operation creates its own replacement
        /// before use.
        /// </summary>
        public QuickBooksGateway()
        {
            Initialize();
        }

        private void Initialize()
        {
            _connection = InstanceHolder063.Create(InstanceHolder1403.GetConnectionString());
        }

        #endregion

        /// <summary>
        /// Builds a connection from the base connection string and tries to open it; the returned
        /// flag is one IntConstants value if opening and the follow-up call succeed, another if
        /// anything throws.
        /// </summary>
        public bool TestConnection()
        {
         // The starting value is overwritten on both the success and failure paths, so it is only
         // what the method returns if assignment never happens.
         bool connected = IntConstants.GetIndex(42728) != 0;
         _connection = InstanceHolder063.Create(InstanceHolder1403.GetConnectionString());
         try
         {
          // If Open throws, SingletonHolder060 is skipped and control goes straight to the catch.
          InstanceHolder1292.Open(_connection);
          SingletonHolder060.Invoke(_connection);
          connected = IntConstants.GetIndex(42732) != 0;
         }
         catch (Exception)
         {
          // The exception itself is not passed on; only a flag read from IntConstants is handed to
          // SingletonHolder002.
          SingletonHolder002.Invoke(IntConstants.GetIndex(42736) != 0);
          connected = IntConstants.GetIndex(42740) != 0;
         }
         finally
         {
          // Runs on success and failure alike, so the test never leaves a connection behind.
          CloseConnection();
         }
         return connected;
        }

        #region Methods

        /// <summary>
        /// Builds the connection string by formatting resource template 72193 with the base
        /// connection string, the value from InstanceHolder054.Invoke and the option flag, then
        /// opens it. Returns an IntConstants-derived flag, and on any exception shows its text
        /// through InstanceHolder1222 and returns the other flag.
        /// </summary>
        private bool OpenConnection(bool option = false)
        {
         try
         {
          _connection = InstanceHolder063.Create(SlotHolder079.Format(StringResources.GetString(72193), InstanceHolder1403.GetConnectionString(), InstanceHolder054.Invoke(), option));
          InstanceHolder1292.Open(_connection);
          SingletonHolder060.Invoke(_connection);
          return IntConstants.GetIndex(42744) != 0;
         }
         catch (Exception ex)
         {
          // Callers check the returned flag and skip their work, so the shown message is the only
          // trace of the failure.
          InstanceHolder1222.Show(SlotHolder122.ToText(ex));
          return IntConstants.GetIndex(42748) != 0;
         }
        }

        /// <summary>
        /// Same open-and-report pattern as OpenConnection, but uses the base connection string
        /// exactly as InstanceHolder1403 returns it, with no formatting.
        /// </summary>
        private bool OpenDefaultConnection(bool option = false)
        {
         try
         {
          _connection = InstanceHolder063.Create(InstanceHolder1403.GetConnectionString());
          InstanceHolder1292.Open(_connection);
          SingletonHolder060.Invoke(_connection);
          return IntConstants.GetIndex(42752) != 0;
         }
         catch (Exception ex)
         {
          InstanceHolder1222.Show(SlotHolder122.ToText(ex));
          return IntConstants.GetIndex(42756) != 0;
         }
        }

        /// <summary>
        /// Standard dispose pattern: the connection is closed only when called with disposing true
        /// and not yet disposed.
        /// </summary>
        protected void ReleaseResources(bool disposing)
        {
         if (!_disposed)
         {
          if (disposing)
          {
           InstanceHolder0943.Close(_connection);
          }
         }
         _disposed = IntConstants.GetIndex(42760) != 0;
        }

        /// <summary>
        /// Closes _connection and then passes this gateway to SlotHolder026; an exception from
        /// either step goes to InstanceHolder1093 and yields the failure flag instead of
        /// propagating, which keeps it safe to call from finally blocks.
        /// </summary>
        private bool CloseConnection()
        {
         try
         {
          InstanceHolder0943.Close(_connection);
          SlotHolder026.Invoke(this);
          return IntConstants.GetIndex(42764) != 0;
         }
         catch (Exception ex)
         {
          InstanceHolder1093.Invoke(ex);
          return IntConstants.GetIndex(42768) != 0;
         }
        }

        /// <summary>
        /// Runs ReleaseResources with an IntConstants-derived flag, then hands this instance to
        /// SlotHolder064.
        /// </summary>
        public void Dispose()
        {
         ReleaseResources(IntConstants.GetIndex(42772) != 0);
         SlotHolder064.Invoke(this);
        }

        /// <summary>
        /// Opens with the caller's option, binds four named parameters (two numbers, two texts,
        /// defaulting to 0 and empty) and fills a new DataTable. If the open fails, the empty table
        /// is returned untouched.
        /// </summary>
        public DataTable QueryTable(string commandText, bool option, int firstNumber = 0, int secondNumber = 0, string firstText = "", string secondText = "", string filter = "")
        {
         DataTable table = InstanceHolder1382.Create();
         // The whole fill and the column pass below are skipped when the open fails.
         if (OpenConnection(option))
         {
          try
          {
           QuickBooksDataAdapter adapter = InstanceHolder121.Create();
           SingletonHolder88.SetSelectCommand(adapter, SingletonHolder27.Create(commandText, _connection));
           // Parameter names come from resources 1016, 1037, 1058 and 1085; ExecuteProcedure
           // reuses 1016 and 1058 for its own number and text.
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(AdapterSelectAccessor.GetSelectCommand(adapter)), StringResources.GetString(1016), firstNumber);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(AdapterSelectAccessor.GetSelectCommand(adapter)), StringResources.GetString(1037), secondNumber);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(AdapterSelectAccessor.GetSelectCommand(adapter)), StringResources.GetString(1058), firstText);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(AdapterSelectAccessor.GetSelectCommand(adapter)), StringResources.GetString(1085), secondText);
           SingletonHolder85.Fill(adapter, table);
          }
          catch (Exception ex)
          {
           // The failing command text is appended to the exception text so the message shows which
           // query failed.
           InstanceHolder1222.Show(SingletonHolder53.Concat(SlotHolder122.ToText(ex), StringResources.GetString(72541), commandText));
          }
          finally
          {
           // Closing happens before the column pass, so the pass and SingletonHolder1032 work on
           // the already-filled table without a live connection.
           CloseConnection();
           int index = IntConstants.GetIndex(42776);
           // Checks each column against an IntConstants value with InstanceHolder1223 and passes
           // matching columns to InstanceHolder0503. It runs even after a failed fill, in which
           // case the table may be empty or partly filled.
           while (index < InstanceHolder0183.GetCount(InstanceHolder113.GetColumns(table)))
           {
            if (InstanceHolder1223.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index), IntConstants.GetIndex(42780)))
            {
             InstanceHolder0503.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index));
            }
            index += IntConstants.GetIndex(42784);
           }
           SingletonHolder1032.Invoke(table);
          }
         }
         // Returns the table in every case, so an empty table cannot be told apart from a failed
         // query.
         return table;
        }

        /// <summary>
        /// Runs a command with one number and one text parameter; nothing is returned, and failures
        /// are only written to the log.
        /// </summary>
        public void ExecuteProcedure(string commandText, int number = 0, string text = "")
        {
         if (OpenConnection(IntConstants.GetIndex(42788) != 0))
         {
          // Each step is logged under the same category resource 72587 with a different
          // IntConstants level, which lets a log reader follow how far the call got.
          InstanceHolder1203.Log(StringResources.GetString(72556), StringResources.GetString(72587), IntConstants.GetIndex(42792));
          try
          {
           QuickBooksCommand command = SingletonHolder27.Create(commandText, _connection);
           // Guards the logging call; _connection was just assigned by the successful open.
           string connectionText = _connection == null ? null : SlotHolder122.ToText(_connection);
           InstanceHolder1203.Log(SingletonHolder53.Concat(commandText, StringResources.GetString(72596), connectionText), StringResources.GetString(72587), IntConstants.GetIndex(42796));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(1016), number);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(1058), text);
           // The number is passed by ref only to be turned into text for the log; the parameter
           // was already bound above.
           InstanceHolder1203.Log(SingletonHolder53.Concat(InstanceHolder0172.ToText(ref number), StringResources.GetString(72596), text), StringResources.GetString(72587), IntConstants.GetIndex(42800));
           InstanceHolder1203.Log(SlotHolder122.ToText(SingletonHolder86.GetParameters(command)), StringResources.GetString(72587), IntConstants.GetIndex(42804));
           SingletonHolder77.ExecuteNonQuery(command);
          }
          catch (Exception ex)
          {
           // Failures are logged under category resource 72601, not shown to the user, unlike
           // QueryTable.
           InstanceHolder1203.Log(SlotHolder122.ToText(ex), StringResources.GetString(72601), IntConstants.GetIndex(42808));
          }
          finally
          {
           CloseConnection();
          }
         }
        }

        /// <summary>
        /// Runs the insert from resource 72612 with eight string inputs and returns an
        /// IntConstants-derived flag for success or failure; if the open fails, the initial flag is
        /// returned unchanged.
        /// </summary>
        public bool InsertRecord(string value1, string value2, string amount1, string amount2, string value5, string value6, string value7, string value8)
        {
         bool result = IntConstants.GetIndex(42812) != 0;
         string commandText = StringResources.GetString(72612);
         // Uses the base connection string, like the other write methods.
         if (OpenDefaultConnection(IntConstants.GetIndex(42816) != 0))
         {
          try
          {
           QuickBooksCommand command = SingletonHolder27.Create(commandText, _connection);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(73174), value1);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(54406), value2);
           // The two amount parameters get an explicit SqlDbType from IntConstants rather than
           // AddWithValue inference, then are looked up by name to receive their parsed values.
           InstanceHolder0842.Add(SingletonHolder86.GetParameters(command), SingletonHolder44.Create(StringResources.GetString(73195), (SqlDbType)IntConstants.GetIndex(42820)));
           // InstanceHolder0252.Parse runs on caller text; if it throws, the command is never
           // executed and the catch reports failure.
           SingletonHolder007.SetValue(InstanceHolder056.GetItem(SingletonHolder86.GetParameters(command), StringResources.GetString(73195)), InstanceHolder0252.Parse(amount1));
           InstanceHolder0842.Add(SingletonHolder86.GetParameters(command), SingletonHolder44.Create(StringResources.GetString(73220), (SqlDbType)IntConstants.GetIndex(42824)));
           SingletonHolder007.SetValue(InstanceHolder056.GetItem(SingletonHolder86.GetParameters(command), StringResources.GetString(73220)), InstanceHolder0252.Parse(amount2));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(61726), value5);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(54511), value6);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58633), value7);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(73237), value8);
           SingletonHolder77.ExecuteNonQuery(command);
           // Clearing happens only after a successful execute; on failure the command is simply
           // dropped.
           InstanceHolder1333.Clear(SingletonHolder86.GetParameters(command));
           result = IntConstants.GetIndex(42828) != 0;
          }
          catch (Exception ex)
          {
           // Failures go to SingletonHolder087 as text, and the returned flag is the only signal
           // to the caller.
           SingletonHolder087.Invoke(SlotHolder122.ToText(ex));
           result = IntConstants.GetIndex(42832) != 0;
          }
          finally
          {
           CloseConnection();
          }
         }
         return result;
        }

        /// <summary>
        /// Same shape as InsertRecord with resource 73278 and ten inputs, of which only the amount
        /// gets an explicit SqlDbType and parsing.
        /// </summary>
        public bool UpdateRecord(string value1, string amount, string value3, string value4, string value5, string value6, string value7, string value8, string value9, string value10)
        {
         bool result = IntConstants.GetIndex(42836) != 0;
         string commandText = StringResources.GetString(73278);
         if (OpenDefaultConnection(IntConstants.GetIndex(42840) != 0))
         {
          try
          {
           QuickBooksCommand command = SingletonHolder27.Create(commandText, _connection);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(73938), value1);
           InstanceHolder0842.Add(SingletonHolder86.GetParameters(command), SingletonHolder44.Create(StringResources.GetString(73959), (SqlDbType)IntConstants.GetIndex(42844)));
           // A parse failure here aborts the update before execution and lands in the catch below.
           SingletonHolder007.SetValue(InstanceHolder056.GetItem(SingletonHolder86.GetParameters(command), StringResources.GetString(73959)), InstanceHolder0252.Parse(amount));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(54511), value3);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58306), value4);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58695), value5);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58582), value6);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(73984), value7);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(54480), value8);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58660), value9);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(58633), value10);
           SingletonHolder77.ExecuteNonQuery(command);
           InstanceHolder1333.Clear(SingletonHolder86.GetParameters(command));
           result = IntConstants.GetIndex(42848) != 0;
          }
          catch (Exception ex)
          {
           SingletonHolder087.Invoke(SlotHolder122.ToText(ex));
           result = IntConstants.GetIndex(42852) != 0;
          }
          finally
          {
           CloseConnection();
          }
         }
         return result;
        }

        /// <summary>
        /// Builds an insert for one DataRow from only its non-empty columns, runs it with
        /// ExecuteScalar and returns the scalar as text. Returns an empty string if the open fails
        /// or a QuickBooksException is caught.
        /// </summary>
        public string SaveRow(DataRow row)
        {
         string result = string.Empty;
         StringBuilder columns = SlotHolder008.Create();
         StringBuilder values = SlotHolder008.Create();
         // Marks whether the next included column is the first, because the first uses a different
         // pair of format resources than the rest.
         bool first = IntConstants.GetIndex(42856) != 0;
         if (OpenDefaultConnection(IntConstants.GetIndex(42860) != 0))
         {
          try
          {
           QuickBooksCommand command = InstanceHolder048.Create();
           InstanceHolder1253.SetConnection(command, _connection);
           string columnName = string.Empty;
           string commandText;
           // Walks the columns of the row's own table, so columns absent from that table are never
           // considered.
           for (int index = IntConstants.GetIndex(42864); index < InstanceHolder0183.GetCount(SingletonHolder28.GetColumns(SingletonHolder95.GetTable(row))); index += IntConstants.GetIndex(42880))
           {
            columnName = SlotHolder122.ToText(InstanceHolder076.GetColumnName(InstanceHolder0132.GetItem(SingletonHolder28.GetColumns(SingletonHolder95.GetTable(row)), index)));
            // A column whose value text is empty per SlotHolder013 adds no name, no placeholder
            // and no parameter.
            if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(row, columnName))))
            {
             // The flag is cleared after the first included column, so only that one uses
             // resources 57689 and 74007.
             if (first)
             {
              InstanceHolder0492.Append(columns, InstanceHolder0082.Create(StringResources.GetString(57689), columnName));
              InstanceHolder0492.Append(values, InstanceHolder0082.Create(StringResources.GetString(74007), columnName));
              first = IntConstants.GetIndex(42868) != 0;
             }
             else
             {
              InstanceHolder0492.Append(columns, InstanceHolder0082.Create(StringResources.GetString(74016), columnName));
              InstanceHolder0492.Append(values, InstanceHolder0082.Create(StringResources.GetString(74027), columnName));
             }
             // For the column named by resource 17240, a value equal to the IntConstants double is
             // sent as DBNull instead; the cast to double assumes that column holds a double.
             if (SingletonHolder005.AreEqual(columnName, StringResources.GetString(17240)) && (double)SingletonHolder100.GetValue(row, columnName) == IntConstants.GetDouble(42872))
             {
              InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), columnName, DBNull.Value);
             }
             else
             {
              InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), columnName, SingletonHolder100.GetValue(row, columnName));
             }
            }
           }
           // Template 74040 receives the table's text plus the accumulated column and value lists;
           // if no column was included, both lists are empty.
           commandText = SlotHolder079.Format(StringResources.GetString(74040), SlotHolder122.ToText(SingletonHolder95.GetTable(row)), columns, values);
           SingletonHolder023.SetCommandText(command, commandText);
           // The scalar result is converted to text and becomes the return value.
           result = SlotHolder122.ToText(InstanceHolder0922.ExecuteScalar(command));
          }
          catch (QuickBooksException ex)
          {
           // Only one provider error code, compared against an IntConstants value, produces a user
           // message; every other QuickBooksException is silently dropped. Other exception types
           // are not caught and leave after the finally closes the connection.
           if (SingletonHolder142.GetCode(ex) == IntConstants.GetIndex(42884))
           {
            InstanceHolder1222.Show(StringResources.GetString(74192));
           }
          }
          finally
          {
           CloseConnection();
          }
         }
         return result;
        }

        /// <summary>
        /// Copies ten named row columns, each converted to text, into parameters of the command
        /// from resource 74245, and binds the key last. Nothing is returned, so callers cannot see
        /// whether the write happened.
        /// </summary>
        public void InsertRow(string key, DataRow row)
        {
         string commandText = StringResources.GetString(74245);
         if (OpenDefaultConnection(IntConstants.GetIndex(42888) != 0))
         {
          try
          {
           QuickBooksCommand command = SingletonHolder27.Create(commandText, _connection);
           // Each row column is read by a resource name that differs from the parameter name it
           // feeds; both lists must stay in step.
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17363), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59623))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17374), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59646))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17385), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59669))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17396), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59692))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17407), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59715))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17418), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59738))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17427), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59759))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(17438), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(59782))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(74935), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(71204))));
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(74950), SlotHolder122.ToText(SingletonHolder100.GetValue(row, StringResources.GetString(71231))));
           // The key parameter uses resource 8811, the same name SetStatus uses for its key.
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(8811), key);
           SingletonHolder77.ExecuteNonQuery(command);
           InstanceHolder1333.Clear(SingletonHolder86.GetParameters(command));
          }
          catch (Exception ex)
          {
           // Any failure, including a missing column in the row, ends here and is reported only
           // through SingletonHolder087.
           SingletonHolder087.Invoke(SlotHolder122.ToText(ex));
          }
          finally
          {
           CloseConnection();
          }
         }
        }

        /// <summary>
        /// Runs the command from resource 74959 with the key and status bound as two named
        /// parameters; errors go to SingletonHolder087.
        /// </summary>
        public void SetStatus(string key, string status)
        {
         string commandText = StringResources.GetString(74959);
         if (OpenDefaultConnection(IntConstants.GetIndex(42892) != 0))
         {
          try
          {
           QuickBooksCommand command = SingletonHolder27.Create(commandText, _connection);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(8811), key);
           InstanceHolder141.AddWithValue(SingletonHolder86.GetParameters(command), StringResources.GetString(66618), status);
           SingletonHolder77.ExecuteNonQuery(command);
          }
          catch (Exception ex)
          {
           SingletonHolder087.Invoke(SlotHolder122.ToText(ex));
          }
          finally
          {
           CloseConnection();
          }
         }
        }

        /// <summary>
        /// Returns the schema collection named by the caller, with the same column pass as
        /// QueryTable applied.
        /// </summary>
        public DataTable ReadTable(string name)
        {
         DataTable table = InstanceHolder1382.Create();
         if (OpenConnection(IntConstants.GetIndex(42896) != 0))
         {
          try
          {
           // On success the freshly created table is replaced by the schema table; any exception
           // is discarded and the empty table stays.
           table = SingletonHolder49.GetSchema(_connection, name);
          }
          catch
          {
          }
          finally
          {
           // Close first, then run the same column check and SingletonHolder1032 call as in
           // QueryTable, even when the schema read failed.
           CloseConnection();
           int index = IntConstants.GetIndex(42900);
           while (index < InstanceHolder0183.GetCount(InstanceHolder113.GetColumns(table)))
           {
            if (InstanceHolder1223.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index), IntConstants.GetIndex(42904)))
            {
             InstanceHolder0503.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index));
            }
            index += IntConstants.GetIndex(42908);
           }
           SingletonHolder1032.Invoke(table);
          }
         }
         return table;
        }

        /// <summary>
        /// Reads schema collection 75107 with the caller's filter as a single restriction value.
        /// </summary>
        public DataTable ReadTableFiltered(string filter)
        {
         // The array length and the slot that takes the filter both come from IntConstants; other
         // slots stay null.
         string[] restrictions = new string[IntConstants.GetIndex(42912)];
         restrictions[IntConstants.GetIndex(42916)] = filter;
         DataTable table = InstanceHolder1382.Create();
         if (OpenConnection(IntConstants.GetIndex(42920) != 0))
         {
          try
          {
           // Exceptions are swallowed as in ReadTable, so a bad filter yields the empty table
           // created above.
           table = SingletonHolder72.GetSchema(_connection, StringResources.GetString(75107), restrictions);
          }
          catch
          {
          }
          finally
          {
           // Same close-then-column-pass sequence as ReadTable and QueryTable, applied to whatever
           // table is held at this point.
           CloseConnection();
           int index = IntConstants.GetIndex(42924);
           while (index < InstanceHolder0183.GetCount(InstanceHolder113.GetColumns(table)))
           {
            if (InstanceHolder1223.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index), IntConstants.GetIndex(42928)))
            {
             InstanceHolder0503.Invoke(InstanceHolder026.GetItem(InstanceHolder113.GetColumns(table), index));
            }
            index += IntConstants.GetIndex(42932);
           }
           SingletonHolder1032.Invoke(table);
          }
         }
         return table;
        }

        #endregion
    }
}
