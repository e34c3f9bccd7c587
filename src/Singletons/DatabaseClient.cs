/*
 * Wraps a SQL Server connection for a Windows Forms app and turns query results into a DataTable,
 * arrays of string lists, or single integers. Each public query method takes its command text and
 * parameter names from Messages.GetString, calls OpenConnection to get a freshly opened
 * connection, runs the command, then calls CloseConnection, which closes and disposes it.
 * Report-specific methods choose their command text by comparing a caption with two stored
 * captions. Several paths report errors through MessageBox dialogs or return fallback values from
 * RegexOptionCodes instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Singletons {
    /// <summary>
    /// Holds one SqlConnection field that OpenConnection replaces on each query, so the public
    /// methods are meant to be called one at a time on an instance.
    /// </summary>
    internal class DatabaseClient: IDisposable {
        // fields
        private System.Data.SqlClient.SqlConnection connection; // db connection object
        private bool disposed; // internal flag to determine if object is disposed
        /// <summary>
        /// Backing field for rowCount; nothing else in this class reads or writes it.
        /// </summary>
        private int numberOfRows;

        /*------------------------------------------------------------------------*/
        ///<summary>public constructor</summary>
        ///<returns>none</returns>
        public DatabaseClient() {
            // The connection built here is replaced by OpenConnection before any query opens one.
            InitializeConnection();
        }

        /*------------------------------------------------------------------------*/
        //******PUBLIC PROPERTIES******//
        public int rowCount {
            get { return numberOfRows; }
            set { numberOfRows = value; }
        }
        /*------------------------------------------------------------------------*/
        private void InitializeConnection() {
            // The connection string is whatever InstanceHolder29.GetConnectionString returns for
            // Holder077.GetDefault().
            connection = new SqlConnection(InstanceHolder29.GetConnectionString(Holder077.GetDefault()));
        }

        /*------------------------------------------------------------------------*/
        private bool OpenConnection() {
            // A new connection is created on every call, so a connection that an earlier
            // CloseConnection has already disposed is never opened again.
            connection = new SqlConnection(InstanceHolder29.GetConnectionString(Holder077.GetDefault()));
            try {
                connection.Open();
                // Success is reported as the stored code value compared with zero; every query
                // method proceeds only when this returns true.
                return (RegexOptionCodes.GetValue(63452) != 0);
            }
            catch(SqlException sqlException) {
                // Only SqlException is caught here; other exceptions from Open reach the caller.
                // Error number 0 and one stored number each show their own message, and any other
                // number shows nothing before the failure value is returned.
                int errorNumber = sqlException.Number;
                if (errorNumber == 0) {
                    MessageBox.Show(Messages.GetString(12201));
                }
                else if (errorNumber == RegexOptionCodes.GetValue(63456)) {
                    MessageBox.Show(Messages.GetString(12298));
                }
                return (RegexOptionCodes.GetValue(63460) != 0);
            }
        }
        /*------------------------------------------------------------------------*/
        protected virtual void Dispose2(bool disposing) {
            if (!disposed) {     // check if already disposed
                if (disposing) {
                    // Only closes the connection; the object itself is disposed only by
                    // CloseConnection.
                    connection.Close();    // close connection
                }
            }
            // Runs on every call, whether or not the close above ran.
            disposed = (RegexOptionCodes.GetValue(63464) != 0);
        }
        /*------------------------------------------------------------------------*/
        private bool CloseConnection() {
            try {
                // Close followed by Dispose ends this connection object; the next query gets a new
                // one from OpenConnection.
                connection.Close(); // close the db conn
                connection.Dispose();
                return (RegexOptionCodes.GetValue(63468) != 0);
            }
            catch(SqlException sqlException) {
                MessageBox.Show(sqlException.Message);
                // A SqlException during close is shown to the user, and the failure value is
                // returned instead of being thrown.
                return (RegexOptionCodes.GetValue(63472) != 0);
            }
        }
        /*------------------------------------------------------------------------*/
        public void Dispose() {
            // The disposing flag comes from a stored code compared with zero; SuppressFinalize
            // then tells the garbage collector not to run a finalizer for this object.
            Dispose2(RegexOptionCodes.GetValue(63476) != 0);
            System.GC.SuppressFinalize(this);
        }

        /*------------------------------------------------------------------------*/
        public DataTable QueryTable(string commandText,
                                    int firstNumber = 0, int secondNumber = 0,
                                    string firstText = "", string secondText = "", string thirdText = "") {
            // If the connection cannot be opened, this empty table is returned unchanged.
            System.Data.DataTable table = new DataTable();

            if (OpenConnection()) {
                try {
                    System.Data.SqlClient.SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(commandText, connection);

                    // set params
                    adapter.SelectCommand.Parameters.AddWithValue(Messages.GetString(44197), firstNumber);
                    // All five parameters are always sent, with defaults of 0 and empty strings,
                    // so any command text can refer to any of them. AddWithValue infers Int for
                    // the numbers and NVarChar for the strings.
                    adapter.SelectCommand.Parameters.AddWithValue(Messages.GetString(44218), secondNumber);
                    adapter.SelectCommand.Parameters.AddWithValue(Messages.GetString(44239), firstText);
                    adapter.SelectCommand.Parameters.AddWithValue(Messages.GetString(44266), secondText);
                    adapter.SelectCommand.Parameters.AddWithValue(Messages.GetString(44293), thirdText);

                    // Fill leaves an already open connection open, so CloseConnection in the
                    // finally block still has to close it.
                    adapter.Fill(table);
                }
                catch(System.Exception exception) {
                    // Any exception during fill is shown in a dialog with the full exception text.
                    // The table keeps whatever rows were loaded before the failure and is still
                    // returned.
                    MessageBox.Show(exception.ToString(), Messages.GetString(12385), (MessageBoxButtons)RegexOptionCodes.GetValue(63480));
                }
                finally {
                    // The finally block runs after success or failure, so the connection is always
                    // closed before the rows are filtered.
                    CloseConnection();
                    // Start index, step and tested column all come from stored codes. Fill accepts
                    // its changes, so loaded rows are Unchanged, and Delete only marks them
                    // Deleted without removing them, which keeps the indices stable during the
                    // loop. For example, if the loop visited all three rows and the tested column
                    // were null in rows 0 and 2, both would be marked and only row 1 would remain.
                    for(int rowIndex = RegexOptionCodes.GetValue(63484); rowIndex < table.Rows.Count; rowIndex += RegexOptionCodes.GetValue(63492)) {
                        if(table.Rows[rowIndex].IsNull(RegexOptionCodes.GetValue(63488))) {
                            table.Rows[rowIndex].Delete();
                        }
                    }
                    // AcceptChanges is what actually removes the rows marked Deleted above.
                    table.AcceptChanges();
                }

            }

            return table;
        }

        /// <summary>
        /// Returns an Array of LISTs<>
        /// The query is chosen by the report caption; each list
        /// holds the values of one column of the result
        /// </summary>
        public System.Collections.Generic.List<string>[] ReadColumnPairs(string caption) {

            // The two caption checks are independent ifs. If the caption matches neither, the text
            // stays empty and ExecuteReader throws an InvalidOperationException for the
            // uninitialized command text.
            string commandText = "";

            //----Determine which compliance report we are using based on the caption
            if(caption == Messages.GetString(268942)) {
                commandText = Messages.GetString(268959);
            }
            if(caption == Messages.GetString(269691)) {
                commandText = Messages.GetString(269708);
            }

            // The array length and slot indices come from stored codes; any slot not given a list
            // here stays null.
            System.Collections.Generic.List<string>[] lists = new System.Collections.Generic.List<string>[RegexOptionCodes.GetValue(63496)];
            lists[RegexOptionCodes.GetValue(63500)] = new System.Collections.Generic.List<string>();
            lists[RegexOptionCodes.GetValue(63504)] = new System.Collections.Generic.List<string>();


            // If opening fails, the lists go back empty and no exception is raised.
            if(OpenConnection()) {
                // Exceptions from the reader are not caught here; they reach the caller, and the
                // Close calls below are skipped.
                System.Data.SqlClient.SqlDataReader reader =
                        new SqlCommand(commandText, connection).ExecuteReader();

                while(reader.Read()) {
                    // Each row appends exactly one value to each list, so the lists stay the same
                    // length and index i of each comes from row i. A database null arrives as
                    // DBNull, whose ToString gives an empty string.
                    lists[RegexOptionCodes.GetValue(63508)].Add(reader[RegexOptionCodes.GetValue(63512)]?.ToString() ?? "");
                    lists[RegexOptionCodes.GetValue(63516)].Add(reader[RegexOptionCodes.GetValue(63520)]?.ToString() ?? "");

                }//While

                // The reader must be closed before the connection it uses.
                reader.Close();

                CloseConnection();

                return lists;

            }


            return lists;
        }



        /// <summary>
        /// Returns an Array of LISTs<>
        /// The query is chosen by the report caption and takes the two keys
        /// as parameters; each list holds the values of one column of the result
        /// </summary>
        public System.Collections.Generic.List<string>[] ReadColumnPairs(string firstKey, string secondKey, string caption) {

            // Same flow as the caption-only overload, but the chosen command takes the two keys as
            // parameters.
            string commandText = "";
            //---Determine which compliance report we are using based on the caption
            if(caption == Messages.GetString(268942)) {
                commandText = Messages.GetString(270648);
            }
            if(caption == Messages.GetString(269691)) {
                commandText = Messages.GetString(271544);
            }

            System.Collections.Generic.List<string>[] lists = new System.Collections.Generic.List<string>[RegexOptionCodes.GetValue(63524)];
            lists[RegexOptionCodes.GetValue(63528)] = new System.Collections.Generic.List<string>();
            lists[RegexOptionCodes.GetValue(63532)] = new System.Collections.Generic.List<string>();


            if(OpenConnection()) {
                System.Data.SqlClient.SqlCommand command =
                        new SqlCommand(commandText, connection);

                // These two parameter names are shared with the other key-based methods, so every
                // command text they select must use the same names.
                command.Parameters.AddWithValue(Messages.GetString(272448), firstKey);
                command.Parameters.AddWithValue(Messages.GetString(272469), secondKey);

                System.Data.SqlClient.SqlDataReader reader =
                        command.ExecuteReader();

                while(reader.Read()) {
                    lists[RegexOptionCodes.GetValue(63536)].Add(reader[RegexOptionCodes.GetValue(63540)]?.ToString() ?? "");
                    lists[RegexOptionCodes.GetValue(63544)].Add(reader[RegexOptionCodes.GetValue(63548)]?.ToString() ?? "");

                }//While

                reader.Close();

                CloseConnection();

                return lists;

            }

            return lists;
        }

        /// <summary>
        /// Returns an Array of LISTs<>
        /// This method is for the initial table load only
        /// each list holds the values of one column of the result
        /// </summary>
        public System.Collections.Generic.List<string>[] ReadFourColumnLists(string firstKey, string secondKey) {

            // Uses one fixed command and takes no caption, unlike the report-specific readers.
            string commandText = Messages.GetString(272486);

            // Four slots, each filled from one result column per row, so all four lists stay the
            // same length.
            System.Collections.Generic.List<string>[] lists = new System.Collections.Generic.List<string>[RegexOptionCodes.GetValue(63552)];
            lists[RegexOptionCodes.GetValue(63556)] = new System.Collections.Generic.List<string>();
            lists[RegexOptionCodes.GetValue(63560)] = new System.Collections.Generic.List<string>();
            lists[RegexOptionCodes.GetValue(63564)] = new System.Collections.Generic.List<string>();
            lists[RegexOptionCodes.GetValue(63568)] = new System.Collections.Generic.List<string>();


            if(OpenConnection()) {
                System.Data.SqlClient.SqlCommand command =
                        new SqlCommand(commandText, connection);

                command.Parameters.AddWithValue(Messages.GetString(272448), firstKey);
                command.Parameters.AddWithValue(Messages.GetString(272469), secondKey);

                System.Data.SqlClient.SqlDataReader reader =
                        command.ExecuteReader();

                while(reader.Read()) {
                    // Each row adds one value to every list, so row i of the result is spread
                    // across index i of the four lists.
                    lists[RegexOptionCodes.GetValue(63572)].Add(reader[RegexOptionCodes.GetValue(63576)]?.ToString() ?? "");
                    lists[RegexOptionCodes.GetValue(63580)].Add(reader[RegexOptionCodes.GetValue(63584)]?.ToString() ?? "");
                    lists[RegexOptionCodes.GetValue(63588)].Add(reader[RegexOptionCodes.GetValue(63592)]?.ToString() ?? "");
                    lists[RegexOptionCodes.GetValue(63596)].Add(reader[RegexOptionCodes.GetValue(63600)]?.ToString() ?? "");

                }//While

                reader.Close();

                CloseConnection();

                return lists;

            }

            return lists;
        }

        /// <summary>
        /// Returns an Array of LISTs<>
        /// Gets values for non-unit tables....
        /// an array of List<string> 
        /// </summary>
        public System.Collections.Generic.List<string>[] ReadColumn(string firstKey, string secondKey, string caption) {

            // Builds a single list from one result column, with the command chosen by caption as
            // in ReadColumnPairs.
            string commandText = "";
            //---Determine which compliance report we are using based on the caption
            if(caption == Messages.GetString(268942)) {
                commandText = Messages.GetString(274136);
            }
            if(caption == Messages.GetString(269691)) {
                commandText = Messages.GetString(274876);
            }

            System.Collections.Generic.List<string>[] lists = new System.Collections.Generic.List<string>[RegexOptionCodes.GetValue(63604)];
            lists[RegexOptionCodes.GetValue(63608)] = new System.Collections.Generic.List<string>();


            if(OpenConnection()) {
                System.Data.SqlClient.SqlCommand command =
                        new SqlCommand(commandText, connection);

                command.Parameters.AddWithValue(Messages.GetString(272448), firstKey);
                command.Parameters.AddWithValue(Messages.GetString(272469), secondKey);

                System.Data.SqlClient.SqlDataReader reader =
                        command.ExecuteReader();

                while(reader.Read()) {
                    lists[RegexOptionCodes.GetValue(63612)].Add(reader[RegexOptionCodes.GetValue(63616)]?.ToString() ?? "");

                }//While

                reader.Close();

                CloseConnection();

                return lists;

            }

            return lists;
        }

        /// <summary>
        /// Returns an Array of LISTs<>
        /// Populate combo box list
        /// an array of List< string> 
        /// </summary>
        public System.Collections.Generic.List<string>[] ReadColumn(int firstId, int secondId) {

            // Command text is fixed, and both ids are sent as Int parameters.
            string commandText = Messages.GetString(275624);

            System.Collections.Generic.List<string>[] lists = new System.Collections.Generic.List<string>[RegexOptionCodes.GetValue(63620)];
            lists[RegexOptionCodes.GetValue(63624)] = new System.Collections.Generic.List<string>();


            if(OpenConnection()) {
                System.Data.SqlClient.SqlCommand command =
                        new SqlCommand(commandText, connection);

                command.Parameters.AddWithValue(Messages.GetString(276592), firstId);
                command.Parameters.AddWithValue(Messages.GetString(276603), secondId);

                System.Data.SqlClient.SqlDataReader reader =
                        command.ExecuteReader();

                while(reader.Read()) {
                    // One entry is added per row, in the order the reader returns them.
                    lists[RegexOptionCodes.GetValue(63628)].Add(reader[RegexOptionCodes.GetValue(63632)]?.ToString() ?? "");

                }//While

                reader.Close();

                CloseConnection();

                return lists;

            }

            return lists;
        }


        public int ExecuteIntProcedure(string text, int firstId, int secondId) {

            // Returns the command's scalar as an int, or a stored fallback value on any failure.
            string commandText = Messages.GetString(276610);

            if(OpenConnection()) {
                try {
                    System.Data.SqlClient.SqlCommand command =
                            new SqlCommand(commandText, connection);

                    command.Parameters.AddWithValue(Messages.GetString(276592), firstId);
                    command.Parameters.AddWithValue(Messages.GetString(276603), secondId);
                    command.Parameters.AddWithValue(Messages.GetString(47650), text);

                    // A scalar of 42 becomes "42" and then 42. A null or DBNull scalar becomes an
                    // empty string, and Convert.ToInt32 throws FormatException for it, which the
                    // catch below turns into the fallback.
                    int result = Convert.ToInt32(command.ExecuteScalar()?.ToString() ?? "");

                    CloseConnection();

                    return result;

                }
                catch {
                    CloseConnection();
                    // The bare catch covers SQL errors, conversion errors and anything else, and
                    // closes the connection before returning the fallback.
                    return RegexOptionCodes.GetValue(63636);
                }

            }
            else {
                // Reached only when OpenConnection failed; CloseConnection then acts on the
                // connection that failed to open.
                CloseConnection();
                return RegexOptionCodes.GetValue(63640);
            }

        }

        public int ExecuteIntScalar() {

            // Runs a fixed command with no parameters and converts its scalar the same way
            // ExecuteIntProcedure does.
            string commandText = Messages.GetString(277352);

            if(OpenConnection()) {
                try {
                    System.Data.SqlClient.SqlCommand command =
                            new SqlCommand(commandText, connection);

                    int result = Convert.ToInt32(command.ExecuteScalar()?.ToString() ?? "");

                    CloseConnection();

                    return result;

                }
                catch {
                    CloseConnection();
                    return RegexOptionCodes.GetValue(63644);
                }

            }
            else {
                CloseConnection();
                return RegexOptionCodes.GetValue(63648);
            }

        }


        public int ExecuteIntQueryWithKeys(string firstKey, string secondKey, string text, string extraValue, string caption) {
            // The caption picks the command text. If it matches neither caption, executing the
            // empty text throws, and the catch returns the fallback.
            string commandText = "";

            //---Determine which compliance report we are using based on the caption
            if(caption == Messages.GetString(268942)) {
                commandText = Messages.GetString(277928);
            }
            if(caption == Messages.GetString(269691)) {
                commandText = Messages.GetString(278736);
            }

            if(OpenConnection()) {
                try {
                    System.Data.SqlClient.SqlCommand command =
                            new SqlCommand(commandText, connection);

                    command.Parameters.AddWithValue(Messages.GetString(272448), firstKey);
                    command.Parameters.AddWithValue(Messages.GetString(272469), secondKey);
                    command.Parameters.AddWithValue(Messages.GetString(47650), text);
                    // The text and extraValue parameters are sent alongside the two keys shared
                    // with the list readers.
                    command.Parameters.AddWithValue(Messages.GetString(279560), extraValue);

                    int result = Convert.ToInt32(command.ExecuteScalar()?.ToString() ?? "");

                    CloseConnection();

                    return result;

                }
                catch {
                    CloseConnection();
                    return RegexOptionCodes.GetValue(63652);
                }
            }
            else {
                CloseConnection();
                return RegexOptionCodes.GetValue(63656);
            }

        }

        /// <summary>
        /// Same flow as ExecuteIntQueryWithKeys, but without the text parameter.
        /// </summary>
        public int ExecuteIntQueryWithValue(string firstKey, string secondKey, string extraValue, string caption) {
            string commandText = "";
            if(caption == Messages.GetString(268942)) {
                commandText = Messages.GetString(279571);
            }
            if(caption == Messages.GetString(269691)) {
                commandText = Messages.GetString(280271);
            }

            if(OpenConnection()) {
                try {
                    System.Data.SqlClient.SqlCommand command =
                            new SqlCommand(commandText, connection);

                    command.Parameters.AddWithValue(Messages.GetString(272448), firstKey);
                    command.Parameters.AddWithValue(Messages.GetString(272469), secondKey);
                    command.Parameters.AddWithValue(Messages.GetString(279560), extraValue);

                    // An empty scalar fails conversion here and yields the fallback from the catch
                    // block.
                    int result = Convert.ToInt32(command.ExecuteScalar()?.ToString() ?? "");

                    CloseConnection();

                    return result;

                }
                catch {
                    CloseConnection();
                    return RegexOptionCodes.GetValue(63660);
                }
            }
            else {
                CloseConnection();
                return RegexOptionCodes.GetValue(63664);
            }

        }


        public int GetIntValue() {

            // The command text is fixed and has no parameters.
            string commandText = Messages.GetString(38213);

            if(OpenConnection()) {
                try {
                    // Only SqlException is caught below, so a FormatException from an empty or
                    // non-numeric scalar reaches the caller.
                    int result = Convert.ToInt32(new SqlCommand(commandText, connection).ExecuteScalar()?.ToString() ?? "");
                    CloseConnection();
                    return result;
                }
                catch(System.Data.SqlClient.SqlException sqlException) {
                    // After the error dialog and closing the connection, control falls through to
                    // the fallback return at the end.
                    MessageBox.Show(sqlException.ToString());
                    CloseConnection();
                }
            }

            // Returned both when opening fails and after a caught SqlException.
            return RegexOptionCodes.GetValue(63668);
        }
    }
}
