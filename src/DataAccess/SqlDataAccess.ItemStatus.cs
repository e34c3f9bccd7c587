/*
 * Runs single parameterised SQL statements against records and items, with one public method per
 * action, all on the class's shared connection field. Every method takes its command text and
 * parameter names from StringTable, opens the connection with TryOpenConnection, runs the command
 * with ExecuteNonQuery, and closes the connection in a finally block. Failures are caught and
 * passed to MfgHelper.ShowErrorMessage with the exception text, the StringTable 1846 caption and a
 * NumberTable code that differs for each method. The exception is then swallowed, so none of these
 * void methods tells its caller whether the command succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Executes the command keyed 10351 for one row ID; no rows-affected count is read or
        /// returned.
        /// </summary>
        public void AddRecord(int rowID)
        {
            string sqlCommand = StringTable.Get(10351);

            // When TryOpenConnection returns false, the method returns silently: no command runs
            // and no message is shown.
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlCommand, connection);
                    // The parameter keyed 9148 is sent as SQL NULL here, whereas SaveRecords fills
                    // the same key with a session ID.
                    cmd.Parameters.AddWithValue(StringTable.Get(9148), DBNull.Value);
                    cmd.Parameters.AddWithValue(StringTable.Get(10344), rowID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown, so the caller carries on exactly as if the
                    // command had run.
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(300));
                }
                finally
                {
                    // Runs whether the command succeeded or threw, so the shared connection is
                    // closed before the method returns.
                    TryCloseConnection();
                }
            }
        }


        /// <summary>
        /// Copies cells of tableProperty into the parameters of one command, plus sessionID. Rows
        /// are picked by fixed indices from NumberTable and columns by fixed keys from StringTable,
        /// so the table must hold those rows and columns. A null table, a missing row or a missing
        /// column throws inside the try and is reported by the catch block.
        /// </summary>
        public void SaveRecords(DataTable tableProperty, int sessionID)
        {
            string sqlCommand = StringTable.Get(10597);

            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlCommand, connection);

                    // Each cell is converted with ToString, so every table value is sent as text;
                    // a DBNull cell becomes an empty string rather than SQL NULL.
                    cmd.Parameters.AddWithValue(StringTable.Get(11907), tableProperty.Rows[NumberTable.Get(304)][StringTable.Get(11907)].ToString());

                    // These two parameters get an explicit SqlDbType cast from a NumberTable value
                    // instead of the type AddWithValue would infer. Both read the column keyed
                    // 11955, each from its own row index.
                    cmd.Parameters.Add(new SqlParameter(StringTable.Get(11930), (SqlDbType)NumberTable.Get(308)));
                    cmd.Parameters[StringTable.Get(11930)].Value = Convert.ToString(tableProperty.Rows[NumberTable.Get(312)][StringTable.Get(11955)].ToString());

                    cmd.Parameters.Add(new SqlParameter(StringTable.Get(11978), (SqlDbType)NumberTable.Get(316)));
                    cmd.Parameters[StringTable.Get(11978)].Value = Convert.ToString(tableProperty.Rows[NumberTable.Get(320)][StringTable.Get(11955)].ToString());

                    cmd.Parameters.AddWithValue(StringTable.Get(11999), tableProperty.Rows[NumberTable.Get(324)][StringTable.Get(8003)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12028), tableProperty.Rows[NumberTable.Get(328)][StringTable.Get(8032)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12057), tableProperty.Rows[NumberTable.Get(332)][StringTable.Get(8061)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12080), tableProperty.Rows[NumberTable.Get(336)][StringTable.Get(8084)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12105), tableProperty.Rows[NumberTable.Get(340)][StringTable.Get(8109)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12126), tableProperty.Rows[NumberTable.Get(344)][StringTable.Get(8130)].ToString());
                    cmd.Parameters.AddWithValue(StringTable.Get(12147), tableProperty.Rows[NumberTable.Get(348)][StringTable.Get(8151)].ToString());
                    // Unlike the values taken from the table, the session ID is bound as an int.
                    cmd.Parameters.AddWithValue(StringTable.Get(9148), sessionID);

                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(352));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }


        /// <summary>
        /// Executes the command keyed 12170, with recordID bound under parameter key 12271, using
        /// the same open, run, report and close steps as AddRecord.
        /// </summary>
        public void ArchiveRecord(int recordID)
        {
            string strSql = StringTable.Get(12170);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(12271), recordID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(356));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// RemoveItem, ApproveItem and ReleaseItem differ only in their command key and error code;
        /// all three bind itemID under parameter key 6107.
        /// </summary>
        public void RemoveItem(int itemID)
        {
            string strSql = StringTable.Get(12290);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(6107), itemID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(360));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        public void ApproveItem(int itemID)
        {
            string strSql = StringTable.Get(12393);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(6107), itemID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(364));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        public void ReleaseItem(int itemID)
        {
            string strSql = StringTable.Get(12492);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(6107), itemID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(368));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Binds itemID under parameter key 5632, not the 6107 key used by the other item methods.
        /// </summary>
        public void CancelItem(int itemID)
        {
            string strSql = StringTable.Get(12617);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(5632), itemID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(372));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Uses command key 12492 and parameter key 6107, the same pair as ReleaseItem; only the
        /// error code passed on failure differs.
        /// </summary>
        public void FinalizeItem(int itemID)
        {
            string strSql = StringTable.Get(12492);
            if (TryOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(strSql, connection);
                    cmd.Parameters.AddWithValue(StringTable.Get(6107), itemID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MfgHelper.ShowErrorMessage(ex.ToString(), StringTable.Get(1846), NumberTable.Get(376));
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }
    }
}
