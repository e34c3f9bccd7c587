/*
 * Writes rows of WORK_TABLE in SQL Server. TrySaveRecord inserts a row and seeds its status, flags
 * and remaining quantity. Update and Delete act on one WORK_TABLE_ID, and Deactivate blanks key
 * columns for every row that shares an ENTRY_ID. WriteLog runs caller-supplied SQL with a fixed
 * set of five parameters. Each method opens the class's shared connection, runs a parameterized
 * SqlCommand on it, logs any exception message instead of rethrowing, and closes the connection in
 * a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class SqlDataAccess : IDisposable
    {
        /// <summary>
        /// Returns true only when the insert reports an affected row, and false when the connection
        /// cannot be opened or any step throws. Of the quantity strings, only INVENTORY_QTY is
        /// parsed here; QTY_PER_KIT and KIT_QTY are bound as text and left to the server's column
        /// types.
        /// </summary>
        public bool TrySaveRecord(string BATCH_AV, string LOT_AV, string INVENTORY_FILE_ID, string KIT_CODE_AV, string STAGER_ID, string ITEM_ID_AV, string ITEM_DESC_AV, string JOB_CODE_AV, string INVENTORY_QTY, string QTY_PER_KIT, string KIT_QTY, string ITEM_TYPE, string BIN_TYPE, string WEIGHING_FLAG, string WHSE_ID, string REFERENCE_AV, string COMMENT_AV, int STAGE_DATE, int ENTRY_LOT)
        {
            var success = false;
            // STATUS, PICKED_FLAG, PRINTED_FLAG, ISSUED_FLAG and REMAINING_QTY have no arguments.
            // They are fixed below, so every new row starts with status 1, all three flags at 0,
            // and its full quantity remaining.
            var cmdText = "INSERT INTO WORK_TABLE (BATCH_AV, LOT_AV, INVENTORY_FILE_ID, KIT_CODE_AV, STAGER_ID, ITEM_ID_AV, ITEM_DESC_AV, JOB_CODE_AV, INVENTORY_QTY, QTY_PER_KIT, KIT_QTY, ITEM_TYPE, BIN_TYPE, WEIGHING_FLAG, WHSE_ID, REFERENCE_AV, COMMENT_AV, STAGE_DATE, STATUS, PICKED_FLAG, PRINTED_FLAG, ISSUED_FLAG, REMAINING_QTY, ENTRY_LOT) " +
                          "VALUES (@BATCH_AV, @LOT_AV, @INVENTORY_FILE_ID, @KIT_CODE_AV, @STAGER_ID, @ITEM_ID_AV, @ITEM_DESC_AV, @JOB_CODE_AV, @INVENTORY_QTY, @QTY_PER_KIT, @KIT_QTY, @ITEM_TYPE, @BIN_TYPE, @WEIGHING_FLAG, @WHSE_ID, @REFERENCE_AV, @COMMENT_AV, @STAGE_DATE, @STATUS, @PICKED_FLAG, @PRINTED_FLAG, @ISSUED_FLAG, @REMAINING_QTY, @ENTRY_LOT)";
            // If the connection cannot be opened, nothing runs and false is returned.
            if (TryOpenConnection())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    // AddWithValue infers each type from the .NET value. A null string is not
                    // turned into DBNull, so SqlClient treats that parameter as not supplied and
                    // execution throws; the catch then returns false.
                    cmd.Parameters.AddWithValue("@BATCH_AV", BATCH_AV);
                    cmd.Parameters.AddWithValue("@LOT_AV", LOT_AV);
                    cmd.Parameters.AddWithValue("@INVENTORY_FILE_ID", INVENTORY_FILE_ID);
                    cmd.Parameters.AddWithValue("@KIT_CODE_AV", KIT_CODE_AV);
                    cmd.Parameters.AddWithValue("@STAGER_ID", STAGER_ID);
                    cmd.Parameters.AddWithValue("@ITEM_ID_AV", ITEM_ID_AV);
                    cmd.Parameters.AddWithValue("@ITEM_DESC_AV", ITEM_DESC_AV);
                    cmd.Parameters.AddWithValue("@JOB_CODE_AV", JOB_CODE_AV);
                    // Convert.ToDecimal parses with the current culture, so "12.5" gives 12.5m
                    // where '.' is the decimal separator. Non-numeric text throws FormatException,
                    // which the catch handles, and a null string becomes 0.
                    cmd.Parameters.Add(new SqlParameter("@INVENTORY_QTY", SqlDbType.Decimal));
                    cmd.Parameters["@INVENTORY_QTY"].Value = Convert.ToDecimal(INVENTORY_QTY);
                    cmd.Parameters.AddWithValue("@QTY_PER_KIT", QTY_PER_KIT);
                    cmd.Parameters.AddWithValue("@KIT_QTY", KIT_QTY);
                    cmd.Parameters.AddWithValue("@ITEM_TYPE", ITEM_TYPE);
                    cmd.Parameters.AddWithValue("@BIN_TYPE", BIN_TYPE);
                    cmd.Parameters.AddWithValue("@WEIGHING_FLAG", WEIGHING_FLAG);
                    cmd.Parameters.AddWithValue("@WHSE_ID", WHSE_ID);
                    cmd.Parameters.AddWithValue("@REFERENCE_AV", REFERENCE_AV);
                    cmd.Parameters.AddWithValue("@COMMENT_AV", COMMENT_AV);
                    cmd.Parameters.AddWithValue("@STAGE_DATE", STAGE_DATE);
                    cmd.Parameters.AddWithValue("@STATUS", 1);
                    cmd.Parameters.AddWithValue("@PICKED_FLAG", 0);
                    cmd.Parameters.AddWithValue("@PRINTED_FLAG", 0);
                    cmd.Parameters.AddWithValue("@ISSUED_FLAG", 0);
                    cmd.Parameters.Add(new SqlParameter("@REMAINING_QTY", SqlDbType.Decimal));
                    // This parses the same string again, so a new row's REMAINING_QTY always
                    // equals its INVENTORY_QTY.
                    cmd.Parameters["@REMAINING_QTY"].Value = Convert.ToDecimal(INVENTORY_QTY);
                    cmd.Parameters.AddWithValue("@ENTRY_LOT", ENTRY_LOT);
                    // ExecuteNonQuery returns the affected row count; a one-row insert gives 1,
                    // which yields true.
                    success = cmd.ExecuteNonQuery() != 0;
                    // The finally block still runs after this return, so the connection is closed
                    // on success too.
                    return success;
                }
                catch (Exception ex)
                {
                    // Only the message reaches the event log, and the caller sees just false.
                    Tools.EventLogger.WriteEntry(ex.Message, 100);
                    return success;
                }
                finally
                {
                    TryCloseConnection();
                }
            }
            return success;
        }

        /// <summary>
        /// cmdText is the whole statement. All five parameters are always bound, with defaults of 0
        /// and an empty string, so the text can use any of them without the caller passing every
        /// value.
        /// </summary>
        internal void WriteLog(string cmdText, int VALUE_1 = 0, int VALUE_2 = 0, int VALUE_3 = 0, string TEXT_1 = "", string TEXT_2 = "")
        {
            if (TryOpenConnection())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("@VALUE_1", VALUE_1);
                    cmd.Parameters.AddWithValue("@VALUE_2", VALUE_2);
                    cmd.Parameters.AddWithValue("@VALUE_3", VALUE_3);
                    cmd.Parameters.AddWithValue("@TEXT_1", TEXT_1);
                    cmd.Parameters.AddWithValue("@TEXT_2", TEXT_2);
                    // The row count is ignored, and failures show up only in the event log.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Tools.EventLogger.WriteEntry(ex.Message, 100);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Overwrites five columns of the row with this WORK_TABLE_ID. If no row matches, nothing
        /// changes and nothing is reported. JOB_CODE_AV is an int here and is bound as an integer
        /// parameter.
        /// </summary>
        public void Update(int WORK_TABLE_ID, string BATCH_AV, string KIT_CODE_AV, string LOT_AV, string ITEM_ID_AV, int JOB_CODE_AV)
        {
            var cmdText = "UPDATE WORK_TABLE SET BATCH_AV = @BATCH_AV, KIT_CODE_AV = @KIT_CODE_AV, LOT_AV = @LOT_AV, ITEM_ID_AV = @ITEM_ID_AV, JOB_CODE_AV = @JOB_CODE_AV WHERE WORK_TABLE_ID = @WORK_TABLE_ID";
            if (TryOpenConnection())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("@BATCH_AV", BATCH_AV);
                    cmd.Parameters.AddWithValue("@KIT_CODE_AV", KIT_CODE_AV);
                    cmd.Parameters.AddWithValue("@LOT_AV", LOT_AV);
                    cmd.Parameters.AddWithValue("@ITEM_ID_AV", ITEM_ID_AV);
                    cmd.Parameters.AddWithValue("@JOB_CODE_AV", JOB_CODE_AV);
                    cmd.Parameters.AddWithValue("@WORK_TABLE_ID", WORK_TABLE_ID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Tools.EventLogger.WriteEntry(ex.Message, 100);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        public void Delete(int WORK_TABLE_ID)
        {
            // Removes the row outright, whereas Deactivate keeps rows and blanks their columns.
            var cmdText = "DELETE FROM WORK_TABLE WHERE WORK_TABLE_ID = @WORK_TABLE_ID";
            if (TryOpenConnection())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("@BATCH_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@LOT_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@ITEM_ID_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@JOB_CODE_AV", DBNull.Value);
                    // WORK_TABLE_ID is the only key in the statement. An id that does not exist
                    // deletes nothing, and nothing is reported.
                    cmd.Parameters.AddWithValue("@WORK_TABLE_ID", WORK_TABLE_ID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Tools.EventLogger.WriteEntry(ex.Message, 100);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }

        /// <summary>
        /// Keeps the rows but sets BATCH_AV, LOT_AV, ITEM_ID_AV and JOB_CODE_AV to NULL on every
        /// row with this ENTRY_ID, which may be several rows. KIT_CODE_AV and all other columns
        /// keep their values.
        /// </summary>
        public void Deactivate(int ENTRY_ID)
        {
            var cmdText = "UPDATE WORK_TABLE SET BATCH_AV = @BATCH_AV, LOT_AV = @LOT_AV, ITEM_ID_AV = @ITEM_ID_AV, JOB_CODE_AV = @JOB_CODE_AV WHERE ENTRY_ID = @ENTRY_ID";
            if (TryOpenConnection())
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, connection);
                    // SqlClient sends SQL NULL for DBNull.Value, not for a C# null.
                    cmd.Parameters.AddWithValue("@BATCH_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@LOT_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@ITEM_ID_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@JOB_CODE_AV", DBNull.Value);
                    cmd.Parameters.AddWithValue("@ENTRY_ID", ENTRY_ID);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Tools.EventLogger.WriteEntry(ex.Message, 100);
                }
                finally
                {
                    TryCloseConnection();
                }
            }
        }
    }
}
