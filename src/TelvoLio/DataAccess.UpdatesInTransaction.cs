/*
 * Reads and writes rows in a SQL Server database through Dapper, and backs up and restores whole
 * databases. The methods whose names end in InTransaction run on the class's shared _connection
 * and _transaction, so their changes commit or roll back together with the rest of that
 * transaction. The other methods open their own connection through OpenConnection, and a using
 * declaration disposes it when the method returns. Three of the lookups turn any failure into a
 * new, empty model, and backup and restore report their outcome as a bool. A private helper writes
 * to the Windows Application event log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// Updates every Setting row whose Name matches; if no row matches, nothing changes and no
        /// error is raised.
        /// </summary>
        public void UpdateSettingInTransaction(string name, string value)
        {


            DynamicParameters param = new DynamicParameters();

            param.Add("@name", name);
            param.Add("@value", value);

            // The update is only lasting once the caller commits _transaction.
            _connection.Execute("UPDATE [dbo].[Setting] SET [Value] = @value WHERE [Name] = @name;",param, transaction: _transaction);
        }

        public void UpdateStatusInTransaction(Status_Model record)
        {
         

            // set the parameters
            DynamicParameters param = new DynamicParameters();
            param.Add("@id", record.id);
            param.Add("@status", record.status);
            param.Add("@completeDate", record.complete_date);
            param.Add("@eff_date", record.effective_date);
            param.Add("@firearm_id", record.firearm_id);
            param.Add("@active", record.active);
            param.Add("@ref_no", record.reference_no);
            param.Add("@weapon_cat", record.weapon_category);


            _connection.Execute("spUpdateStatusInTransaction", param, transaction: _transaction, commandType: CommandType.StoredProcedure);

        }

        /// <summary>
        /// Sets status and complete_date on every NFA_Form_Status row linked to the given F4473_id.
        /// </summary>
        public void UpdateNFAFormStatusInTransaction(int F4473_id, int status, DateTime completeDate)
        {
            // set the parameters
            DynamicParameters param = new DynamicParameters();
            param.Add("@F4473_id", F4473_id);
            param.Add("@completeDate", completeDate);
            param.Add("@status", status);

            string sql = "UPDATE [dbo].[NFA_Form_Status] " +
                         "SET [status] = @status, " +
                         "[complete_date] = @completeDate " +
                         "WHERE [F4473_id] = @F4473_id;";

            // An UPDATE returns no result set, so ExecuteScalar's return value is not used.
            _connection.ExecuteScalar(sql, param, transaction: _transaction);

        }

        public bool DeleteF4473andStatusRecordInTransaction(int id)
        {
            bool Passed = false;

            // Only a SqlTypeException is logged here; any other exception from the query reaches
            // the caller while the transaction is still open.
            try
            {
                var result = _connection
                                .Query<TelvoLio.Models.FirearmTransferRecord>("SELECT * from [dbo].[F4473] WHERE id = @id", new { id }, transaction: _transaction);
            }
            catch (SqlTypeException ex)
            {
                ErrorLogger.AddtoLog("Unable to get DB FULL RECORD at: " + 150 + " SqlTypeException: " + ex.Message);
                Passed = false;
            }



            return Passed;
        }

        /// <summary>
        /// Sets the disposition date and a disposition_type of 1 on the single Firearm row with
        /// that id.
        /// </summary>
        public void UpdateConsigmentInTransaction(DateTime disDate, int firearmid)
        {
            // set the parameters
            string sql = "UPDATE [dbo].[Firearm] SET [disposition_date] = @disDate, [disposition_type] = 1 WHERE id = @firearmid; ";

            DynamicParameters param = new DynamicParameters();
            param.Add("@disDate", disDate);
            param.Add("@status", 1);

            param.Add("@firearmid", firearmid);


            _connection.Execute(sql, param, transaction: _transaction);

        }

        public Event_Model GetEventByID(int id)
        {


            try
            {

                using IDbConnection connection = OpenConnection();


                // First() throws when no Event row has this id, and the catch below returns an
                // empty Event_Model, so a missing row and a failed connection look the same to the
                // caller.
                var eventMod = connection
                    .Query<Event_Model>("SELECT * from [dbo].[Event] WHERE id = @id;", new { id }, commandType: CommandType.Text).First();
                return eventMod;


            }
            catch (Exception ex)
            {
                return new Event_Model();
            }
        }


        public TelvoLio.Models.Signature GetSignature(int form_id, int type)
        {
            TelvoLio.Models.Signature signature = new TelvoLio.Models.Signature();

            // set the parameters
            DynamicParameters param = new DynamicParameters();
            param.Add("@form_id", form_id);

            param.Add("@type", type);


            string sql = "SELECT * from [dbo].[Signature] WHERE form_id = @form_id AND type = @type;";

            using IDbConnection connection = OpenConnection();
            try
            {
                // If no Signature matches both form_id and type, First() throws and the catch
                // supplies an empty Signature.
                signature = connection
                    .Query<TelvoLio.Models.Signature>(sql, param).First();
                if (signature == null)
                {
                    signature = new Signature();
                }



            }
            catch
            {
                signature = new Signature();

            }
            finally
            {
                // Closes the connection on every path; the using declaration disposes it again
                // when the method returns.
                if (connection != null) connection.Close();
            }



            return signature;
        }


        /// <summary>
        /// Always encodes as PNG, whatever the image's source format; ToArray copies the bytes out
        /// before the stream is disposed.
        /// </summary>
        public byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }

        }


        public FFL_Image_Model GetFFLImageByType(int type)
        {
            string sql = $"SELECT * from [dbo].[FFL_Image] WHERE fflimage_type = @type;";

            try
            {

                using IDbConnection connection = OpenConnection();


                // If several FFL_Image rows share the type, the first row returned is used; the
                // query has no ORDER BY, so the server decides which row that is.
                var image = connection
                    .Query<FFL_Image_Model>(sql, new { type }).First();
                return image;


            }
            catch
            {
                return new FFL_Image_Model();
            }

        }


        public List<IdentificationType_Model> GetIDs()
        {
            string sql = "SELECT * from [dbo].[Id_Type];";

            using IDbConnection connection = OpenConnection();

            // No catch here, so connection or query errors reach the caller; ToList builds the
            // list while the connection is still open.
            return connection.Query<IdentificationType_Model>(sql).ToList();


        }


        #region Backup and Restore

        /// <summary>
        /// Returns true once spBackupDatabase finishes and false on any exception; the exception's
        /// details are discarded.
        /// </summary>
        public bool BackupDatabases(string fileName, string database)
        {
            DynamicParameters param = new DynamicParameters();
            param.Add("@backupLocation", fileName);
            param.Add("@databaseName", database);


            using IDbConnection conn = OpenConnection();
            try
            {
                conn.Execute("spBackupDatabase", param, commandType: CommandType.StoredProcedure);


                return true;
            }
            catch (Exception ex)
            {

                return false;

            }


        }

        public bool RestoreDatabases(string fileName, string databaseName)
        {




            DynamicParameters param = new DynamicParameters();
            param.Add("@backupLocation", fileName);

            param.Add("@restoreName", databaseName);

            using IDbConnection conn = OpenConnection();
            // ChangeDatabase needs an open connection, so the connection is opened first if it
            // isn't already.
            if (conn.State != ConnectionState.Open) conn.Open();
            // Switches to master so this session is not using the database being restored, since a
            // restore needs exclusive access to it.
            conn.ChangeDatabase("master");
            try
            {
                conn.Execute("spRestoreDatabase", param, commandType: CommandType.StoredProcedure);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        // Event Viewer

        private static void WriteEventLogEntry(string entityName, string error, int writnow)
        {
            // Writes under the TelvoLio source to the Application log; writnow becomes the entry's
            // event ID.
            var log = new EventLog();
            log.Log = "Application";
            log.Source = "TelvoLio";
            try
            {



                // "Critical" maps to Error and "None" to Information, while "Generic Exception"
                // and any other string map to Warning.
                switch (error)
                {
                    case "Critical":
                        log.WriteEntry(entityName, EventLogEntryType.Error, writnow);
                        break;
                    case "Generic Exception":

                        log.WriteEntry(entityName, EventLogEntryType.Warning, writnow);
                        break;
                    case "None":
                        log.WriteEntry(entityName, EventLogEntryType.Information, writnow);

                        break;
                    default:
                        log.WriteEntry(entityName, EventLogEntryType.Warning, writnow);

                        break;
                }
            }
            catch (Exception ex)
            {





            }
            finally
            {
                // Disposes the EventLog whether or not the write threw.
                log.Dispose();
            }

        }



        #endregion

    }





}
