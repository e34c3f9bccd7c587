/*
 * Writes manufacturing profile data to SQL Server, using either stored procedure names or command
 * text held in ResourceStrings. Each method opens the shared connection with OpenConnection,
 * builds a command through DBConn against that connection, runs it, logs failures with
 * WriteEventLog and closes the connection in a finally block. SaveRecord stores a profile and
 * reports success from a code the procedure hands back. The InsertRows overloads write subcategory
 * rows, with one command execution per row or pair.
 */
using System;
using System.Data.SqlClient;
using FFL = TelvoLio.Business.Manufacturing;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        public Boolean SaveRecord(String EntrymanId, String ProfileName, String PartNumber, DateTime ProfileDate, DateTime CutOffDate, Int32 OpData, Int32 OpData2, String From, String Join, String Where, string GroupBy)
        {
            // bRtn starts as true when Result_Success is 0 and false otherwise. It is returned
            // unchanged if the connection does not open, or if the try block throws before the
            // final assignment.
            Boolean bRtn = FFL.Mfg_Profiles.Result_Success == 0 ? true : false;
            String strSQL = TelvoLio.Utility.Enums.GetStoredProcedureName(TelvoLio.Utility.Enums.StoredProcedureType.upsert_Mfg_Profiles);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand oCmd = DBConn.GetSqlCommand(strSQL, connection);
                    // Only the EntrymanId parameter is kept in oParam, because it is the one read
                    // back after execution.
                    SqlParameter oParam = DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_EntrymanId, EntrymanId);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_ProfileName, ProfileName);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_PartNumber, PartNumber);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_ProfileDate, ProfileDate);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_ProfileCutOffDate, CutOffDate);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_OpData, OpData);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_OpData2, OpData2);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_From, From);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_Join, Join);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_Where, Where);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_Profiles.PARM_GroupBy, GroupBy);


                    // The EntrymanId parameter is turned into an input-output after its value is set, so
                    // the procedure's result code comes back in the same parameter. Direction must
                    // be set before ExecuteNonQuery or no value is read back.
                    oParam.Direction = System.Data.ParameterDirection.InputOutput;

                    oCmd.ExecuteNonQuery();
                    // Success is judged only by the returned code matching Result_Success. The
                    // conversion needs the output value to be numeric, or it throws and is logged like
                    // any other failure.
                    bRtn = Convert.ToInt32(oParam.Value) == FFL.Mfg_Profiles.Result_Success;

                }
                catch (Exception ex)
                {
                    // Every exception type is caught here. A database error or a failed conversion
                    // of the returned code therefore leaves bRtn at its initial value instead of
                    // reaching the caller.
                    WriteEventLog(ex.Message, ResourceStrings.c91d0ede15ef4de54857698266b505e02(271), ConfigValues.c45c703687f6c3720148eeea62706b404(720));
                }
                finally
                {
                    // This runs whether or not execution succeeded, so the shared connection is
                    // released before the method returns.
                    CloseConnection();
                }
            }

            return bRtn;
        }

        /// <summary>
        /// Executes the command once per row of oDataTable, pairing each row's SubCategoryId with
        /// iProfileRecordId. With an empty table the connection opens and closes without running
        /// anything.
        /// </summary>
        public void InsertRows(System.Data.DataTable oDataTable, int iProfileRecordId)
        {
            String strSQL = ResourceStrings.c91d0ede15ef4de54857698266b505e02(18464);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand oCmd = DBConn.GetSqlCommand(strSQL, connection);

                    // One SqlCommand is reused for all rows. Each pass adds fresh parameters,
                    // executes, then clears them so the next row does not append a second set with
                    // the same names.
                    for (int i = 0; i < oDataTable.Rows.Count; i++)
                    {
                        DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_RecordId, iProfileRecordId);
                        // The cell goes through Convert.ToInt32, so a DBNull or non-numeric value
                        // throws an exception that the SqlException handler below does not catch.
                        // That exception propagates after finally closes the connection.
                        DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_SubCategoryId, Convert.ToInt32(oDataTable.Rows[i][lib_ff.constants.Lib_CommonDataSubCategoryDetail.SubCategoryId]));
                        // Each row is executed on its own with no transaction in this code, so
                        // rows processed before a failure stay written.
                        oCmd.ExecuteNonQuery();
                        oCmd.Parameters.Clear();
                    }
                }
                catch (SqlException ex)
                {
                    // Only SqlException is logged here, and the loop stops at the failing row.
                    WriteEventLog(ex.Message, ResourceStrings.c91d0ede15ef4de54857698266b505e02(271), ConfigValues.c45c703687f6c3720148eeea62706b404(732));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same per-row loop as the two-argument overload, but it calls the upsert stored procedure
        /// and also passes ClientID with every row.
        /// </summary>
        public void InsertRows(System.Data.DataTable oDataTable, int iProfileRecordId, int ClientID)
        {
            String strSQL = TelvoLio.Utility.Enums.GetStoredProcedureName(TelvoLio.Utility.Enums.StoredProcedureType.upsert_Mfg_ProfileSubCategory);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand oCmd = DBConn.GetSqlCommand(strSQL, connection);

                    for (int i = 0; i < oDataTable.Rows.Count; i++)
                    {
                        DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_RecordId, iProfileRecordId);
                        DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_ClientId, ClientID);
                        DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_SubCategoryId, Convert.ToInt32(oDataTable.Rows[i][lib_ff.constants.Lib_CommonDataSubCategoryDetail.SubCategoryId]));
                        oCmd.ExecuteNonQuery();
                        oCmd.Parameters.Clear();
                    }


                }
                catch (SqlException ex)
                {
                    WriteEventLog(ex.Message, ResourceStrings.c91d0ede15ef4de54857698266b505e02(271), ConfigValues.c45c703687f6c3720148eeea62706b404(744));
                }
                finally
                {
                    CloseConnection();
                }
            }

        }

        /// <summary>
        /// Writes a single client and subcategory pair in one execution, using command text from
        /// ResourceStrings instead of a row table.
        /// </summary>
        public void InsertRows(int iSubCategoryId, int ClientID)
        {
            String strSQL = ResourceStrings.c91d0ede15ef4de54857698266b505e02(18797);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand oCmd = DBConn.GetSqlCommand(strSQL, connection);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_ClientId, ClientID);
                    DBConn.AddParameter(oCmd.Parameters, FFL.Mfg_ProfileSubCategory.PARM_SubCategoryId, iSubCategoryId);
                    oCmd.ExecuteNonQuery();
                    oCmd.Parameters.Clear();
                }
                catch (SqlException ex)
                {
                    // As in the other overloads, only SqlException is caught and logged, and other
                    // exceptions reach the caller.
                    WriteEventLog(ex.Message, ResourceStrings.c91d0ede15ef4de54857698266b505e02(271), ConfigValues.c45c703687f6c3720148eeea62706b404(748));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }
    }
}
