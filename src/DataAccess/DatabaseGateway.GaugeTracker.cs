/*
 * Runs stored procedures for gauge tracking records on the connection shared by the partial
 * DatabaseGateway class. All six methods follow the same sequence: call OpenConnection, build a
 * SqlCommand through CommandFactory, attach named parameters, run it with CommandExecutor, then
 * call CloseConnection in a finally block. Exceptions raised while building or running a command
 * are caught. Each catch passes the exception to ErrorLogger with the tag "experimental_redo" and
 * a ConfigValues result that differs per method. Only SaveRecord reports an outcome, as a bool, so
 * callers of the other methods cannot tell a logged failure or an unopened connection from a
 * completed call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        /// <summary>
        /// Upserts one record through a single procedure call. Most arguments map one-to-one onto a
        /// named parameter, while several parameters get their values from ConfigValues instead of
        /// from the caller.
        /// </summary>
        public bool SaveRecord(string firstValue, string secondValue, string thirdValue, string assetNumber, string manufacturer, string partDescription, string partNumber, string serialNumber, string xRayFileId, string xRayRoom, string quoteFileId, string quoteRoom, string cocFileId, string cocRoom, string zeroedComments, string technician, string notes, int storedBy, int dynamicUpdate)
        {
            // saved changes only after the command completes, at the end of the try block. If the
            // connection does not open or anything throws, the caller receives this initial value.
            bool saved = ConfigValues.c45c703687f6c3720148eeea62706b404(524) != 0;
            string procedureName = "wSP_UPSERT_DonJuanGaugeTracker";
            // When OpenConnection returns false, no command is built, nothing is logged, and the
            // method falls through to return the initial value.
            if (OpenConnection())
            {
                try
                {
                    // The command uses the shared connection field, which is valid only between
                    // OpenConnection and the CloseConnection in the finally block.
                    SqlCommand command = CommandFactory.Invoke(procedureName, connection);
                    // Each value is boxed to object and attached under a fixed name. These names
                    // must match the procedure's parameter names exactly.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cu20d04aff880a01553c93b3a48e36d76", (object)firstValue);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@ca15609d490d0f13f38beb080da56746e", (object)secondValue);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cc324510650449ffb1a91ef01da6b34d1", (object)thirdValue);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@casset_number", (object)assetNumber);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cmanufacturer", (object)manufacturer);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cpart_description", (object)partDescription);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cpart_number", (object)partNumber);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cserial_number", (object)serialNumber);
                    // Unlike the neighbouring parameters, the x-ray file id is first created with
                    // an explicit SqlDbType, taken from ConfigValues with 528, and added to the
                    // collection with no value.
                    Singleton052.Invoke(SingletonHolder132.Invoke(command), SingletonHolder0162.Invoke("@cx_ray_file_id", (SqlDbType)ConfigValues.c45c703687f6c3720148eeea62706b404(528)));
                    // The value is then attached by looking the parameter up by name and passing
                    // xRayFileId through SharedHolder50 first. This means the name here must match
                    // the one used on the line above.
                    InstanceHolder122.Invoke(SingletonHolder0713.Invoke(SingletonHolder132.Invoke(command), "@cx_ray_file_id"), (object)SharedHolder50.c8cd5423c65935eecadbc313423cb9d11(xRayFileId));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@ccx_ray_room", (object)xRayRoom);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cdjgt_quote_file_id", (object)quoteFileId);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cdjgt_quote_room", (object)quoteRoom);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cCoc_file_id", (object)cocFileId);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cCoc_room", (object)cocRoom);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@czeroed_comments", (object)zeroedComments);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@ctechnician", (object)technician);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cnotes", (object)notes);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cstored_by", (object)storedBy);
                    // These four count parameters take their values from ConfigValues with 532,
                    // 536, 540 and 544, so no argument of SaveRecord can change them.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Testing_Specifics_UOM116Count", (object)ConfigValues.c45c703687f6c3720148eeea62706b404(532));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Testing_Specifics_StandardLocationCount", (object)ConfigValues.c45c703687f6c3720148eeea62706b404(536));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Testing_Specifics_GoldotCount", (object)ConfigValues.c45c703687f6c3720148eeea62706b404(540));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Testing_Specifics_WalkByLocationCount", (object)ConfigValues.c45c703687f6c3720148eeea62706b404(544));
                    // This uses the same two-step pattern as the x-ray parameter: the type comes
                    // from ConfigValues with 548, and the value is set by name on the next line.
                    Singleton052.Invoke(SingletonHolder132.Invoke(command), SingletonHolder0162.Invoke("@Testing_Specifics_UploadedFile_ID", (SqlDbType)ConfigValues.c45c703687f6c3720148eeea62706b404(548)));
                    // The value is xRayFileId run through SharedHolder50, exactly as for
                    // @cx_ray_file_id.
                    InstanceHolder122.Invoke(SingletonHolder0713.Invoke(SingletonHolder132.Invoke(command), "@Testing_Specifics_UploadedFile_ID"), (object)SharedHolder50.c8cd5423c65935eecadbc313423cb9d11(xRayFileId));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Dynamic_Update", (object)dynamicUpdate);
                    CommandExecutor.Invoke(command);
                    // This line is reached only if CommandExecutor returned without throwing.
                    saved = ConfigValues.c45c703687f6c3720148eeea62706b404(552) != 0;
                }
                catch (Exception ex)
                {
                    // After logging, saved keeps the value it was given at the start of the
                    // method.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(556));
                }
                finally
                {
                    // This runs on success, after a caught exception, and after the early paths,
                    // so the shared connection is released on every path that opened it.
                    CloseConnection();
                }
            }
            return saved;
        }

        /// <summary>
        /// The caller supplies the command text, and every call attaches the same five parameters.
        /// A call that passes only commandText sends 0, 0, 0, "" and "".
        /// </summary>
        internal void RunCommand(string commandText, int dataId = 0, int doneBy = 0, int isError = 0, string message = "", string detailMessage = "")
        {
            if (OpenConnection())
            {
                try
                {
                    // commandText goes to CommandFactory in the place the other methods pass a
                    // procedure name.
                    SqlCommand command = CommandFactory.Invoke(commandText, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cdata_id", (object)dataId);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@doneBy", (object)doneBy);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@is_error", (object)isError);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@message", (object)message);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@detailMessage", (object)detailMessage);
                    CommandExecutor.Invoke(command);
                    // The return inside try still runs the finally block before the method exits.
                    return;
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the caller cannot see the
                    // failure.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(560));
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void UpdateRecord(int dynamicUpdate, string manufacturer, string partNumber, string serialNumber, string storedBy, int finishedBy)
        {
            string procedureName = "wSP_MarkSNComplete";
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = CommandFactory.Invoke(procedureName, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cmanufacturer", (object)manufacturer);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cpart_number", (object)partNumber);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cserial_number", (object)serialNumber);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cstored_by", (object)storedBy);
                    // finishedBy is sent only by this method. The methods below send DBNull.Value
                    // under @finished_by.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@finished_by", (object)finishedBy);
                    // dynamicUpdate is attached last, under the same name SaveRecord uses.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Dynamic_Update", (object)dynamicUpdate);
                    CommandExecutor.Invoke(command);
                    return;
                }
                catch (Exception ex)
                {
                    // A failure is logged with its own ConfigValues value, 564, and the method
                    // returns normally.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(564));
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void DeleteRecord3(int recordId)
        {
            string procedureName = "wsp_MarkActiveDetianComplete";
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = CommandFactory.Invoke(procedureName, connection);
                    // DBNull.Value is passed explicitly for each of these four parameters, so the
                    // procedure receives SQL NULL for them.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cmanufacturer", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cserial_number", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cstored_by", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@finished_by", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@Dynamic_Update", (object)recordId);
                    CommandExecutor.Invoke(command);
                    return;
                }
                catch (Exception ex)
                {
                    // Logging uses ConfigValues with 568, and the method returns normally.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(568));
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void ArchiveRecord(int testsPerformed)
        {
            string procedureName = "wsp_UpdateManufacturerInformation";
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = CommandFactory.Invoke(procedureName, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cmanufacturer", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cserial_number", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@cstored_by", (object)DBNull.Value);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@finished_by", (object)DBNull.Value);
                    // testsPerformed is the sole non-null value reaching the procedure.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@ct_performed", (object)testsPerformed);
                    CommandExecutor.Invoke(command);
                    return;
                }
                catch (Exception ex)
                {
                    // The exception is logged with ConfigValues with 572 and is not rethrown.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(572));
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        public void SetRecordFlag(int testsPerformed)
        {
            string procedureName = "wsp_UpdateJuanGaugeTimeSpentTesting";
            if (OpenConnection())
            {
                try
                {
                    SqlCommand command = CommandFactory.Invoke(procedureName, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@finished_by", (object)DBNull.Value);
                    // This is the same parameter name ArchiveRecord uses, but it is sent to a
                    // different procedure.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), "@ct_performed", (object)testsPerformed);
                    CommandExecutor.Invoke(command);
                    return;
                }
                catch (Exception ex)
                {
                    // Logging uses ConfigValues with 576, the last of the per-method values in
                    // this class.
                    ErrorLogger.Invoke(InstanceHolder087.Invoke(ex), "experimental_redo", ConfigValues.c45c703687f6c3720148eeea62706b404(576));
                    return;
                }
                finally
                {
                    // The connection is closed here whether the call succeeded or was logged as a
                    // failure.
                    CloseConnection();
                }
            }
        }
    }
}
