/*
 * Keeps a heartbeat row for this machine in SQL Server through stored procedures, runs cleanup
 * procedures, and lets a caller group stored-procedure calls into one transaction. The heartbeat
 * and cleanup methods each open their own short-lived connection. StartTransaction stores a
 * connection and transaction in the shared _connection and _transaction fields, and
 * DisposeFirearmFrom4473InTransaction uses them. The expected order is StartTransaction, then
 * calls that use those fields, then CommitTransaction or RollbackTransaction, which also dispose
 * the connection.
 */
using Dapper;
using TelvoLio.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>
        /// Returns true when the insert procedure completes. On any exception it returns false and
        /// runs GarbageCollection instead of rethrowing.
        /// </summary>
        public bool InsertHeartBeat()
        {
            bool rVal = false;
            var param = new DynamicParameters();

            // The machine name is the key, so every process on the same host reports under the
            // same id.
            param.Add("id", Environment.MachineName);
            // The current local time is sent as an input-output parameter, and any value the
            // procedure writes back into it is not read here.
            param.Add("lastConnection", DateTime.Now, null, ParameterDirection.InputOutput);

            using (IDbConnection cnn = new SqlConnection(ConnectionStringHelper(null)))
            {   
                try
                {
                    // Dapper opens the still-closed connection for the call and closes it
                    // afterwards. The returned rows are discarded, since only success matters.
                    var output = cnn.Query(sql: "alnovia.InsertAppHeartBeat",
                                                   param: param,
                                                   commandType: CommandType.StoredProcedure);

                    rVal = true;
                }
                catch
                {
                    rVal = false;
                    GarbageCollection();
                }
            }
            return rVal;
        }

        /// <summary>
        /// There is no try/catch here, unlike InsertHeartBeat, so a database error reaches the
        /// caller instead of producing false.
        /// </summary>
        public bool UpdateHeartBeat()
        {
            bool rVal = false;
            var param = new DynamicParameters();

            param.Add("id", Environment.MachineName);
            param.Add("lastConnection", DateTime.Now, null, ParameterDirection.InputOutput);

            using (IDbConnection cnn = new SqlConnection(ConnectionStringHelper(null)))
            {
                var output = cnn.Query(sql: "alnovia.UpdateAppHeartBeat",
                                               param: param,
                                               commandType: CommandType.StoredProcedure);

                rVal = true;
            }
            return rVal;
        }

        /// <summary>
        /// Removes this machine's heartbeat row, and any database error reaches the caller.
        /// </summary>
        public void DeleteHeartBeat()
        {
            var param = new DynamicParameters();
            param.Add("id", Environment.MachineName);

            using (IDbConnection cnn = new SqlConnection(ConnectionStringHelper(null)))
            {
                var output = cnn.Query(sql: "alnovia.DeleteAppHeartBeat",
                                               param: param,
                                               commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Runs four cleanup procedures in a fixed order over one connection. Each call has its own
        /// try, so a failure in one is logged and the later ones still run.
        /// </summary>
        public void GarbageCollection()
        {
            using (IDbConnection cnn = new SqlConnection(ConnectionStringHelper(null)))
            {
                try
                {
                    cnn.Execute(sql: "alnovia.GarbageCollectionHeartBeat",
                                    param: null,
                                    transaction: null,
                                    commandTimeout: null,
                                    commandType: CommandType.StoredProcedure);
                }
                catch (Exception ex)
                {
                    // The last argument, 1 to 4, records which of the four cleanup steps failed.
                    WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                }

                try
                {
                    cnn.Execute(sql: "alnovia.GarbageCollectionTransactionSummary",
                                    param: null,
                                    transaction: null,
                                    commandTimeout: null,
                                    commandType: CommandType.StoredProcedure);
                }
                catch (Exception ex)
                {
                    WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 2);
                }

                try
                {
                    cnn.Execute(sql: "alnovia.GarbageCollectionTransactionEvent",
                                    param: null,
                                    transaction: null,
                                    commandTimeout: null,
                                    commandType: CommandType.StoredProcedure);
                }
                catch (Exception ex)
                {
                    WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 3);
                }

                try
                {
                    cnn.Execute(sql: "alnovia.GarbageCollectionTransactionDetail",
                                    param: null,
                                    transaction: null,
                                    commandTimeout: null,
                                    commandType: CommandType.StoredProcedure);
                }
                catch (Exception ex)
                {
                    WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 4);
                }
            }
        }

        /// <summary>
        /// Must run before DisposeFirearmFrom4473InTransaction, which reads the two fields set
        /// here.
        /// </summary>
        public void StartTransaction()
        {
            // Create and open connection for this dapper transaction
            _connection = new SqlConnection(ConnectionStringHelper(null));
            // BeginTransaction needs an open connection, so Open has to come first.
            _connection.Open();

            // Create transaction in which current dapper sp calls will be commited or rolled back
            _transaction = _connection.BeginTransaction();
        }

        /// <summary>
        /// Commits before disposing the connection, because disposing it first would end the
        /// pending transaction without committing it.
        /// </summary>
        public void CommitTransaction()
        {
            if (_transaction != null)
            {
                // Commit parent transaction
                _transaction.Commit();
            }

            // The null checks let this run even if StartTransaction never ran.
            if (_connection != null)
            {
                // Close connection
                _connection.Dispose();
            }
        }

        /// <summary>
        /// Undoes everything done through _transaction since StartTransaction, then releases the
        /// connection the same way CommitTransaction does.
        /// </summary>
        public void RollbackTransaction()
        {
            if (_transaction != null)
            {
                // Roll back any changes made to parent dapper transaction
                _transaction.Rollback();
            }

            if (_connection != null)
            {
                // Close connection
                _connection.Dispose();
            }
        }

        /// <summary>
        /// Sends one disposition record to the DisposeFirearmFrom4473 procedure on the stored
        /// connection and transaction, so the change is kept only once CommitTransaction runs.
        /// </summary>
        public void DisposeFirearmFrom4473InTransaction(DateTime disDate, TempFirearm_Model disFirearm, F4473 buyerInfo)
        {
            // Check if disposition to a education instituion
            string firearmDesc = string.IsNullOrEmpty(buyerInfo.CEI_Name) ? (buyerInfo.Buyer_First_Name + " " +
                buyerInfo.Buyer_Middle_Name + " " +
                buyerInfo.Buyer_Last_Name + " " +
                buyerInfo.Buyer_Address + ", " +
                buyerInfo.Buyer_City + " " +
                buyerInfo.Buyer_State + "    " +
                buyerInfo.Buyer_Zip_Code + ", " +
                buyerInfo.DL_State_Code + " " +
                buyerInfo.DL_Number)
                :
                (buyerInfo.CEI_CEO_Name + " " +
                buyerInfo.CEI_Name + " " +
                buyerInfo.CEI_Address + ", " +
                buyerInfo.CEI_City + " " +
                buyerInfo.CEI_State + " " +
                buyerInfo.CEI_Zip_Code);

            // The description built above uses the buyer's name, address and licence when CEI_Name
            // is null or empty, otherwise the institution's details. A null field concatenates as
            // nothing, so "Ann" + " " + null + " " + "Lee" gives "Ann  Lee" with two spaces.
            DynamicParameters param = new DynamicParameters();
            // Only the firearm's ID, manufacturer and model are passed from disFirearm.
            param.Add("disFirearm", disFirearm.ID);
            param.Add("disDate", disDate);
            param.Add("disFirearmDesc", firearmDesc);
            param.Add("disBF_First_Name", buyerInfo.Buyer_First_Name);
            param.Add("disBF_Last_Name", buyerInfo.Buyer_Last_Name);
            param.Add("disBF_DL_State", buyerInfo.DL_State_Code);
            param.Add("disBF_DL_Number", buyerInfo.DL_Number);
            param.Add("disBF_Number", buyerInfo.Buyer_Id);
            param.Add("disBF_DL_Exp_Date", buyerInfo.DL_Exp_Date);
            param.Add("disSR_First_Name", "dapperSellerFirstName");
            param.Add("disSR_Last_Name", "dapperSellerLastName");
            param.Add("disSR_DL_State", "dapperSellerDLState");
            param.Add("disSR_DL_Number", "dapperSellerDLNumber");
            param.Add("disSR_Number", "dapperSellerId");
            param.Add("disSR_DL_Exp_Date", buyerInfo.DL_Exp_Date);
            param.Add("disManufacturer", disFirearm.Manufacturer);
            param.Add("disModel", disFirearm.Model);

            // _connection is null if StartTransaction has not run, so this call then throws
            // NullReferenceException. Nothing is committed here.
            _connection.Query(sql: "DisposeFirearmFrom4473", param: param, transaction: _transaction, commandType: CommandType.StoredProcedure);
        }
    }
}
