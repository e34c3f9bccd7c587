/*
 * Runs stored procedures and command texts fetched from ResourceStrings against the shared
 * connection to save, read, check, update and delete validation records. Every method follows one
 * pattern: call TryOpenConnection, build a SqlCommand on the shared connection, execute it, and
 * call TryCloseConnection in a finally block. If the connection does not open, nothing runs and
 * the method returns its starting value: an empty DataTable, an empty string, false, or nothing.
 * Failures are either logged through WriteEventLog or ErrorLogger.Write, or swallowed, and the
 * method again returns that starting value. Some methods switch to Queries.DatabaseName after
 * opening, and the others run on whatever database the connection is already on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TelvoLio.Utility;

namespace DataAccess {
    internal sealed partial class SqlDataAccess : IDisposable {

        /// <summary>
        /// Sends each row to the procedure as its own call, with no transaction around them. If a
        /// call throws, the loop stops: with three rows and a failure on the second, the first is
        /// saved and the third is never sent.
        /// </summary>
        public void SaveRows(DataTable dt) {
            string SQL = "usp_ATF_SaveWeaponValidation";
            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    COM.CommandType = CommandType.StoredProcedure;
                    int i = 0;

                    while (i < dt.Rows.Count) {
                        // Convert.ToString turns a DBNull cell into an empty string, so a row with
                        // no result still gets a call.
                        COM.Parameters.AddWithValue("@Result", Convert.ToString(dt.Rows[i]["Validation Result"]));

                        COM.ExecuteNonQuery();
                        // The command object is reused, so the parameter is cleared here; without
                        // this, the next row's AddWithValue would add a second @Result.
                        COM.Parameters.Clear();
                        i += 1;
                    }
                }
                catch (Exception ex) {
                    WriteEventLog(ex.Message, "ATF_Eform_Validation", 297);
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }
        }

        public void SaveRows(int WIT_ID) {
            string SQL = "usp_ATF_SaveWeaponValidation";
            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    COM.CommandType = CommandType.StoredProcedure;
                    COM.Parameters.AddWithValue("@Result", WIT_ID);

                    int Affected = COM.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    WriteEventLog(ex.Message, "ATF_Eform_Validation", 308);
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// All four parameters are always sent, so the procedure gets 0 or an empty string for any
        /// argument the caller leaves out.
        /// </summary>
        public DataTable QueryTable(string spname, int ID = 0, int PairID = 0, string A = "", string B = "") {
            DataTable dt = new DataTable();

            if (TryOpenConnection()) {
                connection.ChangeDatabase(Queries.DatabaseName);
                try {
                    SqlDataAdapter SQL = new SqlDataAdapter();

                    SQL.SelectCommand = new SqlCommand(spname, connection);
                    SQL.SelectCommand.CommandType = CommandType.StoredProcedure;

                    SqlParameter IDParam = SQL.SelectCommand.Parameters.AddWithValue("@ID", ID);
                    SqlParameter PairIDParam = SQL.SelectCommand.Parameters.AddWithValue("@PairID", PairID);
                    SqlParameter AParam = SQL.SelectCommand.Parameters.AddWithValue("@A", A);
                    SqlParameter BParam = SQL.SelectCommand.Parameters.AddWithValue("@B", B);

                    int RecordCount = SQL.Fill(dt);
                }
                catch (Exception e) {
                    WriteEventLog(e.Message, "ATF_Eform_Validation", 326);
                }
                finally {
                    bool flag = TryCloseConnection();
                    int j = 0;

                    // Rows whose first column is null are removed. Delete only marks a filled row
                    // as Deleted, so it stays in Rows and the index loop does not skip anything.
                    // For example, first-column values 5, null, 7 leave two rows after
                    // AcceptChanges.
                    while (j < dt.Rows.Count) {
                        if (dt.Rows[j].IsNull(0)) {
                            dt.Rows[j].Delete();
                        }

                        j += 1;
                    }

                    // AcceptChanges is what actually takes the rows marked Deleted out of the
                    // table.
                    dt.AcceptChanges();
                }
            }

            return dt;
        }

        public string GetDelimitedValue(string KeyList) {
            string ResultOptions = string.Empty;

            // The split runs before the connection opens, so a null KeyList throws out of the
            // method.
            string[] Parameters = KeyList.Split(new char[] { ',' });
            string SQL = "usp_ATF_GetCascadingResultExecute";

            if (TryOpenConnection()) {
                connection.ChangeDatabase(Queries.DatabaseName);

                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    COM.CommandType = CommandType.StoredProcedure;
                    // Only the first three comma-separated parts are used, and any later parts are
                    // ignored. With "A,B", reading Parameters[2] throws inside the try, the error
                    // is logged, and an empty string is returned.
                    SqlParameter Key1 = COM.Parameters.AddWithValue("@Key1", Parameters[0]);

                    COM.Parameters.AddWithValue("@Key2", Parameters[1]);

                    SqlParameter Key3 = COM.Parameters.AddWithValue("@Key3", Parameters[2]);

                    ResultOptions = StringUtilities.Integer_As_String(COM.ExecuteScalar());
                }
                catch (Exception e) {
                    ErrorLogger.Write(e.Message, "ATF_Eform_Validation", 391);
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }

            return ResultOptions;
        }

        public bool CheckExists(string Value) {
            bool Exists = false;
            // No CommandType is set, so the fetched string runs as command text.
            string SQL = ResourceStrings.GetString(24435);

            if (TryOpenConnection()) {
                connection.ChangeDatabase(Queries.DatabaseName);

                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter ValueParam = COM.Parameters.AddWithValue(ResourceStrings.GetString(24546), Value);

                    // Convert.ToBoolean gives false for a null scalar, when no row is returned. A
                    // DBNull result throws InvalidCastException, which is logged, and false is
                    // returned.
                    Exists = Convert.ToBoolean(COM.ExecuteScalar());
                }
                catch (Exception e) {
                    ErrorLogger.Write(e.Message, "ATF_Eform_Validation", ConfigValues.GetValue(952));
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }

            return Exists;
        }

        /// <summary>
        /// Returns true as soon as ExecuteNonQuery returns, whatever the affected count. Any
        /// exception is swallowed without logging, and this includes a column missing from the row.
        /// </summary>
        public bool TryInsertRow(DataRow row) {
            bool Inserted = false;
            string SQL = ResourceStrings.GetString(24553);

            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter First = COM.Parameters.AddWithValue(ResourceStrings.GetString(5717), row["Validation Result"]);
                    SqlParameter Second = COM.Parameters.AddWithValue(ResourceStrings.GetString(9788), row[ResourceStrings.GetString(20920)]);

                    int Affected = COM.ExecuteNonQuery();
                    // Reached only if execution did not throw.
                    Inserted = true;
                }
                catch {
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }

            return Inserted;
        }

        /// <summary>
        /// Follows the same pattern as TryInsertRow: true once execution returns, false on any
        /// swallowed exception.
        /// </summary>
        public bool TryUpdateRow(DataRow row) {
            bool Updated = false;
            string SQL = ResourceStrings.GetString(24553);

            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter First = COM.Parameters.AddWithValue(ResourceStrings.GetString(5717), row["Validation Result"]);
                    SqlParameter Second = COM.Parameters.AddWithValue(ResourceStrings.GetString(9788), row[ResourceStrings.GetString(9788)]);

                    int Affected = COM.ExecuteNonQuery();
                    Updated = true;
                }
                catch {
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }

            return Updated;
        }

        public bool TryUpdateValue(string ResultValue, string KeyValue) {
            string SQL = ResourceStrings.GetString(24709);
            bool Updated = false;

            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    COM.Parameters.AddWithValue("Validation Result", ResultValue);
                    SqlParameter KeyParam = COM.Parameters.AddWithValue(ResourceStrings.GetString(9788), KeyValue);

                    // The cast unboxes the scalar, so only a boxed Int32 above zero gives true.
                    // For example, 1 gives true and 0 gives false. A null result or another
                    // numeric type throws here and leads to false.
                    if ((int)COM.ExecuteScalar() > 0) {
                        Updated = true;
                    }
                }
                catch {
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }

            return Updated;
        }

        /// <summary>
        /// Mirrors the single-parameter lookup in CheckExists but returns the scalar as a string.
        /// An error is logged and leaves Found empty.
        /// </summary>
        public string FindValue(string Value) {
            string Found = string.Empty;
            string SQL = ResourceStrings.GetString(24969);

            if (TryOpenConnection()) {
                connection.ChangeDatabase(Queries.DatabaseName);

                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter ValueParam = COM.Parameters.AddWithValue(ResourceStrings.GetString(24546), Value);

                    Found = StringUtilities.Integer_As_String(COM.ExecuteScalar());
                }
                catch (Exception e) {
                    ErrorLogger.Write(e.Message, "ATF_Eform_Validation", ConfigValues.GetValue(984));
                }
                finally {
                    TryCloseConnection();
                }
            }

            return Found;
        }

        /// <summary>
        /// Runs the fetched command with the ID as its only parameter. The affected-row count is
        /// ignored, so the caller cannot tell whether any record matched.
        /// </summary>
        public void DeleteRecord(int ID) {
            string SQL = ResourceStrings.GetString(25088);

            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter IDParam = COM.Parameters.AddWithValue(ResourceStrings.GetString(7947), ID);

                    int Affected = COM.ExecuteNonQuery();
                }
                catch (Exception e) {
                    ErrorLogger.Write(e.Message, "ATF_Eform_Validation", ConfigValues.GetValue(988));
                }
                finally {
                    bool flag = TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs a different fetched command with both the name and the ID. Errors are logged, and
        /// nothing tells the caller whether the call failed.
        /// </summary>
        public void DeleteRecord(string Name, int ID) {
            string SQL = ResourceStrings.GetString(25306);

            if (TryOpenConnection()) {
                try {
                    SqlCommand COM = new SqlCommand(SQL, connection);
                    SqlParameter NameParam = COM.Parameters.AddWithValue(ResourceStrings.GetString(9692), Name);

                    COM.Parameters.AddWithValue(ResourceStrings.GetString(7947), ID);

                    int Affected = COM.ExecuteNonQuery();
                }
                catch (Exception e) {
                    ErrorLogger.Write(e.Message, "ATF_Eform_Validation", ConfigValues.GetValue(992));
                }
                finally {
                    TryCloseConnection();
                }
            }
        }
    }
}
