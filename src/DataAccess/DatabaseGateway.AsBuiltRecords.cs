/*
 * Stores and reads as-built part records and a log through SQL commands whose command text and
 * parameter names come from ResourceStrings lookups and whose default and result codes come from
 * ConfigValues. Each method opens the shared connection through OpenConnection, runs a command
 * only when that returns true, and closes the connection in a finally block. Exceptions are caught
 * inside each method, so callers see only the method's default value. UpdateOrSaveRecord closes
 * its connection before calling SaveRecord, so the two methods use the connection one after the
 * other and never nested.
 */
using System;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        public Int32 SaveRecord(string doorNo, string partName, string partSection,
            string series, string stile, string handing, string handed, string issueId,
            DateTime installDate, DateTime datePassedFinalInspection,
            int hasFinalInspectReportInt = 3)
        {
            // This default is what the caller gets back when OpenConnection returns false or the
            // command throws.
            int processedSuccessfully = ConfigValues.Get(668);
            string storedProcedureName = ResourceStrings.Get(15061);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(4108), doorNo);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15753), issueId);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1238), partName);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15772), partSection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1253), series);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1262), stile);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1273), handing);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15787), handed);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15798), installDate);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15827),
                        datePassedFinalInspection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15860),
                        hasFinalInspectReportInt);

                    // Unboxing requires the scalar to be a boxed Int32. A null result, DBNull or
                    // another numeric type throws here, the catch logs it, and the default from
                    // ConfigValues is returned.
                    processedSuccessfully = (Int32)myCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    ErrorLogger.ProcessError(ex.ToString(),
                        ResourceStrings.Get(271), ConfigValues.Get(672));
                }
                finally
                {
                    CloseConnection();
                }
            }

            return processedSuccessfully;
        }

        /// <summary>
        /// Tries an update keyed on asBuiltId first and falls back to an insert through SaveRecord.
        /// It returns asBuiltId when the update reports a non-zero count, or SaveRecord's result
        /// when the count is zero.
        /// </summary>
        public Int32 UpdateOrSaveRecord(int asBuiltId, string doorNo, string partName,
            string partSection, string series, string stile, string handing, string handed,
            string issueId, DateTime installDate, DateTime datePassedFinalInspection)
        {
            string storedProcedureName = ResourceStrings.Get(15875);
            int processedSuccessfully = ConfigValues.Get(676);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15753), issueId);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1238), partName);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15772), partSection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1253), series);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1262), stile);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(1273), handing);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15787), handed);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15798), installDate);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15827),
                        datePassedFinalInspection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(7472), asBuiltId);

                    // ExecuteNonQuery returns the number of affected rows, or -1 when the command
                    // suppresses row counts. Because -1 is non-zero, that case is treated as a
                    // successful update.
                    processedSuccessfully = myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorLogger.ProcessError(ex.ToString(),
                        ResourceStrings.Get(271), ConfigValues.Get(680));
                }
                finally
                {
                    // The connection is closed before the fallback so that SaveRecord can open the
                    // shared connection again itself.
                    CloseConnection();

                    // This check also runs after a caught exception, with processedSuccessfully
                    // still holding the ConfigValues default, so whether an insert follows a
                    // failed update depends on that default being zero. For example, an update
                    // that touches one row with asBuiltId 42 returns 42. An update that touches no
                    // rows inserts instead and returns SaveRecord's scalar. The insert passes the
                    // flag from ConfigValues rather than the optional default of 3.
                    if (processedSuccessfully == 0)
                    {
                        processedSuccessfully = SaveRecord(doorNo, partName, partSection, series,
                            stile, handing, handed, issueId, installDate,
                            datePassedFinalInspection, ConfigValues.Get(684));
                    }
                    else
                    {
                        processedSuccessfully = asBuiltId;
                    }
                }
            }

            return processedSuccessfully;
        }

        /// <summary>
        /// Returns nothing, so a failed update is visible only through ErrorLogger.
        /// </summary>
        public void MarkRecordProcessed(int processId, string issueId)
        {
            string storedProcedureName = ResourceStrings.Get(16401);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15753), issueId);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(16533), processId);

                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorLogger.ProcessError(ex.ToString(),
                        ResourceStrings.Get(271), ConfigValues.Get(688));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void AppendLogEntry(string entryType, string issueId, string partName,
            string details, DateTime startTime, DateTime endTime)
        {
            string storedProcedureName = ResourceStrings.Get(16540);

            if (OpenConnection())
            {
                try
                {
                    // Parameters are added in a different order from the method signature. They
                    // are matched by the names taken from ResourceStrings, not by position.
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(16944), endTime);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15753), issueId);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(16951), partName);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(4002), details);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(16964), startTime);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(16993), entryType);

                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorLogger.ProcessError(ex.ToString(),
                        ResourceStrings.Get(271), ConfigValues.Get(692));
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Returns the scalar from the lookup as an int, or the ConfigValues default if the
        /// connection fails or any step throws.
        /// </summary>
        public int FindRecordId(string issueId)
        {
            string storedProcedureName = ResourceStrings.Get(17014);
            int recordId = ConfigValues.Get(696);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(15753), issueId);

                    object result = myCommand.ExecuteScalar();
                    // ToString on DBNull gives an empty string, while a null result becomes a null
                    // string here.
                    string resultText = result == null ? null : result.ToString();
                    // Concatenating with an empty string turns a null into an empty string.
                    // Convert.ToInt32 then throws a FormatException, which the empty catch
                    // swallows, leaving the default in place with nothing logged. For example, a
                    // scalar of 17 becomes "17" and then 17.
                    recordId = Convert.ToInt32(string.Concat(resultText, string.Empty));
                }
                catch
                {
                }
                finally
                {
                    CloseConnection();
                }
            }

            return recordId;
        }

        /// <summary>
        /// The result starts at a ConfigValues setting and is replaced by a second setting only
        /// after ExecuteNonQuery returns without throwing. The number of affected rows is not
        /// checked.
        /// </summary>
        public bool ApplyAssignment(int asBuiltId, int assignmentId)
        {
            bool appliedSuccessfully = ConfigValues.Get(700) != 0;
            string storedProcedureName = ResourceStrings.Get(17117);

            if (OpenConnection())
            {
                try
                {
                    SqlCommand myCommand = new SqlCommand(storedProcedureName, connection);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(17343), assignmentId);
                    myCommand.Parameters.AddWithValue(ResourceStrings.Get(7472), asBuiltId);

                    myCommand.ExecuteNonQuery();
                    appliedSuccessfully = ConfigValues.Get(704) != 0;
                }
                catch (Exception ex)
                {
                    // Unlike the other methods here, this one reports failures through
                    // WriteEventLog instead of ErrorLogger.
                    WriteEventLog(ex.ToString(),
                        ResourceStrings.Get(271), ConfigValues.Get(708));
                }
                finally
                {
                    CloseConnection();
                }
            }

            return appliedSuccessfully;
        }
    }
}
