/*
 * Writes rows to SQL Server and reads back the keys it generates, through the shared connection of
 * DBConnect. Each database method opens that connection with TryOpen and runs one command or bulk
 * copy. It closes the connection with CloseConnection in a finally block. Failures are shown
 * through Crud.ShowExceptionError with a numeric code, logged, or swallowed, and the method then
 * returns its default of 0 or false. A static helper also renders any DataTable as a text grid
 * with centered cells.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Contracts.V1;
using TelvoLio.Utility;

namespace TelvoLio
{
    /// <summary>
    /// Database connection container.  
    /// </summary>
    /// <remarks>Can be both disposed and put into a "using" block.</remarks>
    public partial class DBConnect : IDisposable
    {
        #region Methods

        /// <summary>
        /// This is used for logging login events.
        /// </summary>
        /// <param name="eventDescription">Used to record event into Database table tb_Events.</param>
        /// <returns>Will return the tb_Event.EventID if found.</returns>
        public int SetEventID(string eventDescription)
        {
            // Stays 0 when the description is empty, when the connection can't be opened, or when
            // the insert throws.
            int result = 0;

            // OUTPUT Inserted.EventID returns the new row's identity as the scalar result, and the
            // server's getdate() supplies the timestamp.
            string strSQL = "Insert into tb_Events (EventDescription, EventDate) Output Inserted.EventID values (@data, getdate())";

            if (eventDescription == String.Empty)
                return result;

            if (TryOpen())
                try
                {
                    SqlCommand cmdTable = new SqlCommand(strSQL, connection);
                    cmdTable.Parameters.AddWithValue("@data", eventDescription);
                    // If no value comes back, the empty string makes Convert.ToInt32 throw a
                    // FormatException, which the catch below reports, and 0 is returned.
                    result = Convert.ToInt32(cmdTable.ExecuteScalar()?.ToString() ?? string.Empty);
                }
                catch (Exception ex) { Crud.ShowExceptionError(ex.ToString(), "Error", 938); }
                finally { CloseConnection(); }

            return result;
        }

        /// <summary>
        /// Universal 'up the chain' firearmtype set.
        /// </summary>
        public void SetFirearmTypeVoid(int firearmID)
        {
            // For one firearm, this picks the largest firearm type ID found across the
            // acquisition, acquisition supplement, disposition, disposition supplement,
            // third-party transfer and the 4473 row itself, and writes it back to the 4473 row.
            // CROSS APPLY with VALUES turns the six columns into rows, so MAX skips the NULLs left
            // by unmatched LEFT JOINs. For example, acq=2, dis=5, the rest NULL and a current
            // value of 3 gives 5.
            string strSQL =
                "UPDATE TB_4473 " +
                "SET Firearmtype = MERGED.firearmtypeid " +
                "FROM TB_4473 as [4473] " +
                "LEFT JOIN TB_Acquisitions as [acq] " +
                "ON [4473].AcquisitionID = [acq].AcquisitionID " +
                "LEFT JOIN TB_AcquisitionSupplements as [acs] " +
                "ON [4473].AcquisitionSupplementID = [acs].AcquisitionSupplementID " +
                "LEFT JOIN TB_AcquisitionDispositionLink as [adl] " +
                "ON [4473].FirearmID = [adl].FirearmID " +
                "LEFT JOIN TB_Dispositions as [dis] " +
                "ON [dis].TransferID = [adl].TransferID " +
                "LEFT JOIN TB_DispositionSupplements as [dis_supp] " +
                "ON [dis].DispositionSupplementID = [dis_supp].DispositionSupplementID " +
                "LEFT JOIN TB_ThirdPartyTransfer as [bkg] " +
                "ON [4473].FirearmID = [bkg].FirearmID " +
                "CROSS APPLY(SELECT MAX (h) FROM (VALUES(acq.FirearmTypeID),(acs.FirearmTypeID),(dis.FirearmTypeID), (dis_supp.FirearmTypeID), (bkg.FirearmTypeID), ([4473].FirearmType)) AS vals(h)) AS MERGED(firearmtypeid) " +
                "WHERE [4473].FirearmID = @data";

            // When the connection can't be opened, the method returns without doing anything or
            // reporting it.
            if (TryOpen())
                try
                {
                    SqlCommand cmdTable = new SqlCommand(strSQL, connection);
                    cmdTable.Parameters.AddWithValue("@data", firearmID);
                    cmdTable.ExecuteNonQuery();
                }
                catch (Exception ex) { Crud.ShowExceptionError(ex.ToString(), "Error", 1684); }
                finally { CloseConnection(); }
        }

        /// <summary>
        /// Universal query.
        /// </summary>
        public bool DeleteAcqusition(int firearmID)
        {
            bool result = false;

            // Only the photo rows are deleted. They are found through the supplement's
            // ImageCollectionID, and the WHERE on [LINK].FirearmID drops the rows where the LEFT
            // JOINs found no match.
            string strSQL =
                "DELETE PHOTOS FROM TB_AcquisitionPhotos as PHOTOS " +
                "INNER JOIN TB_AcquisitionSupplements as [SUPPLEMENT] " +
                "ON PHOTOS.ImageID = SUPPLEMENT.ImageCollectionID " +
                "LEFT JOIN TB_Acquisitions as [ACQ] " +
                "ON SUPPLEMENT.AcquisitionSupplementID = [ACQ].AcquisitionSupplementID " +
                "LEFT JOIN TB_AcquisitionDispositionLink as [LINK] " +
                "ON [ACQ].AcquisitionID = [LINK].AcquisitionID " +
                "WHERE [LINK].FirearmID = @data";

            if (TryOpen())
                try
                {
                    SqlCommand cmdTable = new SqlCommand(strSQL, connection);
                    cmdTable.Parameters.AddWithValue("@data", firearmID);
                    int delete = cmdTable.ExecuteNonQuery();
                    // True when at least one photo row was removed. False when nothing matched,
                    // the open failed, or the command threw.
                    result = delete != 0;
                }
                catch (Exception ex) { Crud.ShowExceptionError(ex.ToString(), "Error", 1684); }
                finally { CloseConnection(); }

            return result;
        }

        /// <summary>
        /// Universal Data Table Inserted.
        /// </summary>
        public bool SqlInsertDataTable(DataTable Data, bool manufacturing = false)
        {
            bool bInserted = false;
            
            if (!TryOpen())
                return false;

            // The transaction call receives the connection opened just above, so it must come
            // after TryOpen.
            if (manufacturing)
                SqlHelper.BeginTransaction(connection, "TB_Manufacturing");
            
            // The bulk copy runs on the connection that TryOpen opened. With no column mappings
            // added, columns are matched by ordinal, and the destination is the table named by
            // Data.TableName.
            using (SqlBulkCopy copy = new SqlBulkCopy(connection))
            {
                copy.BulkCopyTimeout = SqlHelper.GetBulkCopyTimeOut(Data);
                try
                {
                    copy.DestinationTableName = Data.TableName;
                    copy.BatchSize = 1000; // Informs server next batch of 1000 as a batch size       
                    // Rows go to the server in batches of 1000. bInserted becomes true only after
                    // the whole write returns without an exception.
                    copy.WriteToServer(Data);
                    bInserted = true;
                }
                catch (Exception ex) { Crud.ShowExceptionError(ex.ToString(), "Error", 1798); }
                finally { CloseConnection(); }
            }
            return bInserted;
        }


        /// <summary>
        /// Universal Data Table Inserted.
        /// </summary>
        public bool SqlInsertNFADataTable(DataTable Data, bool manufacturing = false)
        {
            bool bInserted = false;

            if (!TryOpen())
                return false;

            if (manufacturing)
                SqlHelper.BeginTransaction(connection, "TB_Manufacturing");

            using (SqlBulkCopy copy = new SqlBulkCopy(connection))
            {
                copy.BulkCopyTimeout = SqlHelper.GetBulkCopyTimeOut(Data);
                try
                {
                    // A wrong or empty TableName fails here and goes to the cleanup path in the
                    // catch.
                    copy.DestinationTableName = Data.TableName;
                    copy.BatchSize = 1000; // Informs server next batch of 1000 as a batch size       
                    copy.WriteToServer(Data);
                    bInserted = true;
                }
                catch (Exception ex)
                {
                    // Cleanup runs before the finally, while the connection is still open. It
                    // deletes the rows for the 4473ID taken from the first column of the first
                    // row, then logs the failure to Config.TBevents. For example, a first row
                    // starting with 42 gives DELETE ... WHERE [4473ID] = 42. If Data has no rows,
                    // Rows[0] throws, and the inner catch shows the original exception.
                    try
                    {
                        SqlHelper.ExecuteNonquery(connection, $"DELETE FROM [dbo].{Data.TableName} WHERE [4473ID] = {Data.Rows[0].Field<int>(0)};", ex.Message, (int)ImportMessageSource.Persons, String.Empty);
                        Crud.ExecuteSql($@"Fail Import {Data.TableName} - {this} : " + "Customer: " + Data.Rows[0].Field<int>(0) + " Message: " + ex.Message, Config.TBevents);
                    } catch { Crud.ShowExceptionError(ex.ToString(), "Error", 2064); }
                }
                finally { CloseConnection(); }
            }
            return bInserted;
        }

        /// <summary>
        /// Universal Data Table Inserted.
        /// </summary>
        public bool SqlInsertQBDataTable(DataTable Data)
        {
            bool bInserted = false;
            if (!TryOpen())
                return false;
            // Unlike the two methods above, this one always starts the transaction, with no flag.
            SqlHelper.BeginTransaction(connection, "TB_Manufacturing");

            using (SqlBulkCopy copy = new SqlBulkCopy(connection))
            {
                // A fixed timeout of 1000 seconds is used instead of one computed from the size of
                // the data.
                copy.BulkCopyTimeout = 1000;
                try
                {
                    copy.DestinationTableName = Data.TableName;
                    copy.BatchSize = 1000; // Informs server next batch of 1000 as a batch size       
                    copy.WriteToServer(Data);
                    bInserted = true;
                }
                catch (Exception ex) { Crud.ShowExceptionError(ex.ToString(), "Error", 2143); }
                finally
                {
                    CloseConnection();
                }
            }
            return bInserted;
        }

        /// <summary>
        /// Returns the NFAInfo.ID for FormNumber and master 4473ID.
        /// </summary>
        /// <returns>int NFAInfo.ID</returns>
        public int GetNFAInfoID(int _4473id, int formnumber)
        {
            int result = 0;
            string strSQL = "SELECT ID FROM TB_NFAInfo WHERE [4473ID] = @id AND FormNumber = @formnumber;";

            if (TryOpen())
                try
                {
                    SqlCommand cmdTable = new SqlCommand(strSQL, connection);
                    cmdTable.Parameters.AddWithValue("@id", _4473id);
                    cmdTable.Parameters.AddWithValue("@formnumber", formnumber);

                    // When no row matches, ExecuteScalar returns null, and the empty string makes
                    // Convert.ToInt32 throw. The empty catch then leaves 0, so 0 means either not
                    // found or a failure.
                    result = Convert.ToInt32(cmdTable.ExecuteScalar()?.ToString() ?? string.Empty);
                }
                catch
                {
                }
                finally { CloseConnection(); }

            return result;
        }

        /// <summary>
        /// Universal Data Table 4473 Inserted.
        /// </summary>
        public int SqlInsert4473ID(DataTable Data)
        {
            int result = 0;
            
            if (!TryOpen())
                return result;

            // KeepIdentity writes the identity values from the DataTable as given, so the server
            // does not generate them. This bulk copy opens its own connection from
            // connectionString, not the shared one.
            using (SqlBulkCopy copy = new SqlBulkCopy(connectionString, SqlBulkCopyOptions.KeepIdentity))
            {
                try
                {
                    copy.DestinationTableName = Data.TableName;
                    copy.WriteToServer(Data);
                    // Get_Ident opens and closes the shared connection on its own, and only runs
                    // if WriteToServer completed. The outer finally then calls CloseConnection
                    // again.
                    result = Get_Ident(Data.TableName);
                }
                catch
                {
                }
                finally { CloseConnection(); }
            }
            return result;
        }

        /// <summary>
        /// Universal Get_Ident.
        /// </summary>
        public int Get_Ident(string tableName)
        {
            // IDENT_CURRENT gives the last identity value generated for the named table by any
            // session. For an unknown table it returns NULL, so ExecuteScalar yields DBNull, whose
            // empty string makes the conversion throw, and the method returns 0.
            string strSQL = "SELECT IDENT_CURRENT(@table);";
            int result = 0;

            if (TryOpen())
                try
                {
                    SqlCommand cmdTable = new SqlCommand(strSQL, connection);
                    cmdTable.Parameters.AddWithValue("@table", tableName);
                    result = Convert.ToInt32(cmdTable.ExecuteScalar()?.ToString() ?? string.Empty);
                }
                catch
                {
                }
                finally { CloseConnection(); }

            return result;
        }

        /// <summary>
        /// Formats a data table as a text grid.
        /// </summary>
        public static string ConvertDataTableToString(DataTable dataTable)
        {
            var sb = new System.Text.StringBuilder();

            // Widths start at zero. The first pass raises each one to its longest cell text, and
            // the second pass raises it to the header length if that is longer.
            int[] columnsWidth = new int[dataTable.Columns.Count];
            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    int dataWidth = row[i].ToString().Length;
                    if (columnsWidth[i] < dataWidth)
                        columnsWidth[i] = dataWidth;
                }
            }

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                int columnsWidthValue = dataTable.Columns[i].ColumnName.Length;
                if (columnsWidth[i] < columnsWidthValue)
                    columnsWidth[i] = columnsWidthValue;
            }

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                string columnName = dataTable.Columns[i].ColumnName;
                // Padding to width+2 gives the longest entry one space on each side. For columns
                // "Id" and "Name", the header becomes "| Id | Name ".
                sb.Append("|" + PadToWidth(columnName, columnsWidth[i] + 2));
            }
            // The dash count is sb.Length before the closing "|" is appended, so the rule is one
            // character shorter than the header line. In the example it is 12 dashes under a
            // 13-character header.
            sb.Append("|" + Environment.NewLine + new string('-', sb.Length) + Environment.NewLine);
            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // A DBNull cell prints as an empty string padded to the column width.
                    string columnName = row[i].ToString();
                    sb.Append("|" + PadToWidth(columnName, columnsWidth[i] + 2));
                }
                sb.Append("|" + Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Centers text within the given width.
        /// </summary>
        private static string PadToWidth(string text, int length)
        {
            // Callers always pass a length at least two more than the text, so iSpace is never
            // negative. When the leftover is odd, the extra space goes to the right: for "1" in
            // width 4, iSpace is 3, giving 1 space on the left and (int)(1.5+0.5)=2 on the right.
            int iSpace = length - text.Length;
            return new string(' ', iSpace / 2) + text + new string(' ', (int)(iSpace / 2.0 + 0.5));
        }

        #endregion
    }
}
