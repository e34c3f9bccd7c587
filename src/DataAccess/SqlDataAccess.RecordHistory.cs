/*
 * Writes records and their history to SQL Server, and reads a record count back, through
 * parameterized commands whose SQL text and parameter names come from StringTable. Their preset
 * and success return values come from NumberTable. Each public method follows the same shape: open
 * the shared connection with TryOpenConnection, bind parameters, execute, and close in a finally
 * block, so the connection is released on success, error or early return. Every method except
 * GetRecordCount logs failures through WriteEventLog, and GetRecordCount discards them. In both
 * cases the caller gets the method's preset value. UpdateRecord calls AddRecord when its command
 * reports zero rows, so it acts as an update-or-insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        public bool SaveRecord(string code, string type, string status, DateTime startDate, DateTime endDate, int count, string name, string attribute1, string attribute2, string attribute3)
        {
            // This is the value returned when the connection cannot be opened or the command
            // throws, and it is replaced only after ExecuteNonQuery completes.
            bool flag = NumberTable.GetNumber(380) != 0;
            string text = StringTable.GetString(12726);
            // If TryOpenConnection fails, nothing is executed or logged and the preset flag is
            // returned.
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13300), code);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13305), type);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13312), status);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13319), startDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13328), endDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13333), count);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(594), name);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13338), attribute1);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13347), attribute2);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13358), attribute3);
                    sqlCommand.ExecuteNonQuery();
                    // This line is reached only when ExecuteNonQuery did not throw, and the result
                    // does not depend on how many rows were affected.
                    flag = NumberTable.GetNumber(384) != 0;
                    return flag;
                }
                catch (Exception pEx)
                {
                    // The exception is logged rather than rethrown, so callers learn of a failure
                    // only through the returned flag.
                    WriteEventLog(pEx.Message, StringTable.GetString(1846), NumberTable.GetNumber(388));
                    return flag;
                }
                finally
                {
                    // This runs after either return above, so the connection is closed on both
                    // success and failure.
                    this.TryCloseConnection();
                }
            }
            return flag;
        }

        /// <summary>
        /// state defaults to 3 for direct callers, while UpdateRecord passes its own value from
        /// NumberTable when it inserts instead.
        /// </summary>
        public int AddRecord(string recordType, string name, string category, string attribute1, string attribute2, string attribute3, string notes, string recordKey, DateTime createdDate, DateTime modifiedDate, int state = 3)
        {
            // This is returned unchanged if the connection fails to open or the insert throws.
            int result = NumberTable.GetNumber(392);
            string text = StringTable.GetString(13365);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(2239), recordType);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14057), recordKey);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(594), name);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14076), category);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13338), attribute1);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13347), attribute2);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13358), attribute3);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14091), notes);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14102), createdDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14131), modifiedDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14164), state);
                    // The cast is an unboxing conversion, so it succeeds only when the first
                    // column of the first row is a boxed int. A null result or another numeric
                    // type such as decimal throws, is logged below, and the preset result is
                    // returned.
                    result = (int)sqlCommand.ExecuteScalar();
                    return result;
                }
                catch (Exception pEx)
                {
                    WriteEventLog(pEx.Message, StringTable.GetString(1846), NumberTable.GetNumber(396));
                    return result;
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return result;
        }

        public int UpdateRecord(int id, string recordType, string name, string category, string attribute1, string attribute2, string attribute3, string notes, string recordKey, DateTime createdDate, DateTime modifiedDate)
        {
            string text = StringTable.GetString(14179);
            // This is the preset count; if the update throws, it stays in num and is what the
            // finally block tests against zero.
            int num = NumberTable.GetNumber(400);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14057), recordKey);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(594), name);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14076), category);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13338), attribute1);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13347), attribute2);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(13358), attribute3);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14091), notes);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14102), createdDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14131), modifiedDate);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(5632), id);
                    // This is the number of rows affected, and zero means no row matched, which
                    // triggers the insert in the finally block.
                    num = sqlCommand.ExecuteNonQuery();
                }
                catch (Exception pEx)
                {
                    WriteEventLog(pEx.Message, StringTable.GetString(1846), NumberTable.GetNumber(404));
                }
                finally
                {
                    // The connection is closed before AddRecord runs, and AddRecord opens and
                    // closes it again itself.
                    this.TryCloseConnection();
                    if (num == 0)
                    {
                        // For the insert, the id returned by AddRecord replaces the row count. For
                        // example, an id with no matching row gives 0 rows affected, so the record
                        // is added and its new id is returned.
                        num = this.AddRecord(recordType, name, category, attribute1, attribute2, attribute3, notes, recordKey, createdDate, modifiedDate, NumberTable.GetNumber(408));
                    }
                    else
                    {
                        // Any non-zero count, including an unchanged non-zero preset after a
                        // caught exception, is turned into the caller's id.
                        num = id;
                    }
                }
            }
            // If the connection could not be opened, neither the update nor the insert runs and
            // the preset count is returned.
            return num;
        }

        public void DeleteRecord(int id, string recordKey)
        {
            string text = StringTable.GetString(14705);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14057), recordKey);
                    // The id is bound under a different parameter name from the one UpdateRecord
                    // uses for its id.
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14837), id);
                    sqlCommand.ExecuteNonQuery();
                    return;
                }
                catch (Exception pEx)
                {
                    // Failures are only logged, and the void signature gives callers no way to
                    // tell whether the delete happened.
                    WriteEventLog(pEx.Message, StringTable.GetString(1846), NumberTable.GetNumber(412));
                    return;
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return;
        }

        public void InsertHistory(string action, string recordKey, string name, string details, DateTime startTime, DateTime endTime)
        {
            string text = StringTable.GetString(14844);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    // SqlClient binds parameters by name, so the order here does not have to match
                    // the method signature.
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(15248), endTime);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14057), recordKey);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(15255), name);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(2133), details);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(15268), startTime);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(15297), action);
                    sqlCommand.ExecuteNonQuery();
                    return;
                }
                catch (Exception pEx)
                {
                    WriteEventLog(pEx.Message, StringTable.GetString(1846), NumberTable.GetNumber(416));
                    return;
                }
                finally
                {
                    this.TryCloseConnection();
                }
            }
            return;
        }

        public int GetRecordCount(string recordKey)
        {
            string text = StringTable.GetString(15318);
            // This is returned when no count can be read, which covers a failed open and any
            // swallowed exception.
            int num = NumberTable.GetNumber(420);
            if (this.TryOpenConnection())
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand(text, this.connection);
                    sqlCommand.Parameters.AddWithValue(StringTable.GetString(14057), recordKey);
                    object scalar = sqlCommand.ExecuteScalar();
                    // A null or DBNull result becomes an empty string, which Convert.ToInt32
                    // rejects with a FormatException, and the empty catch then leaves num at its
                    // preset value. For example, a scalar of 7 becomes "7" and returns 7.
                    num = Convert.ToInt32((scalar == null ? null : scalar.ToString()) + string.Empty);
                }
                catch
                {
                }
                finally
                {
                    // The connection is closed here even though the catch above swallows errors
                    // without logging them.
                    this.TryCloseConnection();
                }
            }
            return num;
        }
    }
}
