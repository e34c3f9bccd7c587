/*
 * Records disposals of export-in items through two stored procedures and runs caller-supplied SQL.
 * Every call uses the partial class's shared _connection and passes its _transaction, so each
 * write commits or rolls back with the rest of that transaction. Each method fills a Dapper
 * DynamicParameters bag whose names must match the target's parameters, then issues one command;
 * errors are not caught here.
 */
using System;
using System.Linq;
using Dapper;
using TelvoLio.Models;
using System.Data;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// Sends one disposal to dbo.spCommitDisposeExportInEi, combining disDate, identifying
        /// fields of disFirearm and the buyerInfo fields below.
        /// </summary>
        public void DisposeFirearmExportInTransaction(DateTime disDate, TempFirearm_Model disFirearm, FirearmTransferRecord buyerInfo)
        {
            var _spCommand = @"dbo.spCommitDisposeExportInEi";
            string fullAddress;
            // B_Fire is appended after a space only when non-empty, so no trailing space is left;
            // e.g. C9 "A", C8 "B", C7 "C", B_Fire "D" gives "A, B, C D", or "A, B, C" when B_Fire
            // is empty.
            if (!string.IsNullOrEmpty(buyerInfo.B_Fire))
            {
                fullAddress = string.Concat(new string[] { buyerInfo.C9, ", ", buyerInfo.C8, ", ", buyerInfo.C7, " ", buyerInfo.B_Fire });
            }
            else
            {
                fullAddress = string.Concat(new string[] { buyerInfo.C9, ", ", buyerInfo.C8, ", ", buyerInfo.C7 });
            }

            var parameters = new DynamicParameters();
            parameters.Add("@Export_In_Id", value: disFirearm.Export_In_Id, dbType: null, direction: null, size: null);
            parameters.Add("@DateDisposed", value: disDate, dbType: null, direction: null, size: null);
            parameters.Add("@DisposeTo_Full_Address", value: fullAddress, dbType: null, direction: null, size: null);
            parameters.Add("@DealersLicenseType", value: buyerInfo.C1, dbType: null, direction: null, size: null);
            parameters.Add("@DisposedTo_License", value: buyerInfo.C2, dbType: null, direction: null, size: null);
            parameters.Add("@BuyerLNAME", value: buyerInfo.C3, dbType: null, direction: null, size: null);
            parameters.Add("@BuyerFNAME", value: buyerInfo.C4, dbType: null, direction: null, size: null);
            parameters.Add("@DisposeToPhoneNumber", value: buyerInfo.C6, dbType: null, direction: null, size: null);
            // Always an empty string; no input supplies a contract number.
            parameters.Add("@ContractNumber", value: string.Empty, dbType: null, direction: null, size: null);
            parameters.Add("@DisposeTo_EXP", value: buyerInfo.C11, dbType: null, direction: null, size: null);
            parameters.Add("@SFL", value: buyerInfo.CEFL, dbType: null, direction: null, size: null);
            parameters.Add("@Model", value: disFirearm.NFA_Model, dbType: null, direction: null, size: null);
            parameters.Add("@SerialNumber", value: disFirearm.NFA_SerialNumber, dbType: null, direction: null, size: null);

            // Any rows the procedure returns are not read.
            _connection.Query(
                    _spCommand,
                    parameters,
                    _transaction,
                    commandType: CommandType.StoredProcedure
                    );
        }
        /// <summary>
        /// Copies an Export_Model's disposal fields to dbo.spCommitExportInDisposeEi, one parameter
        /// per same-named property, without reformatting or defaulting any value.
        /// </summary>
        public void InsertExportDisposeInTransaction(Export_Model exported)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@Export_In_Id", value: exported.Export_In_Id, dbType: null, direction: null, size: null);
            parameters.Add("@HandlerGram", value: exported.HandlerGram, dbType: null, direction: null, size: null);
            parameters.Add("@Disposition", value: exported.Disposition, dbType: null, direction: null, size: null);
            parameters.Add("@DisDates", value: exported.DisDates, dbType: null, direction: null, size: null);
            parameters.Add("@DisLog", value: exported.DisLog, dbType: null, direction: null, size: null);
            parameters.Add("@DisWhoPicked", value: exported.DisWhoPicked, dbType: null, direction: null, size: null);
            parameters.Add("@DisposeTo_License_Type", value: exported.DisposeTo_License_Type, dbType: null, direction: null, size: null);
            parameters.Add("@DisposeTo_License", value: exported.DisposeTo_License, dbType: null, direction: null, size: null);

            _connection.Query(
            @"dbo.spCommitExportInDisposeEi",
            parameters,
            _transaction,
            commandType: CommandType.StoredProcedure);
        }
        public void DoQueryInTransaction(string query, bool para_bool = false, int para_int_1 = 0, int para_int_2 = 0, string para_string_1 = "", string para_string_2 = "")
        {
            var parameters = new DynamicParameters();
            parameters.Add("@para_int_1", value: para_int_1, dbType: null, direction: null, size: null);
            parameters.Add("@para_int_2", value: para_int_2, dbType: null, direction: null, size: null);
            parameters.Add("@para_string_1", value: para_string_1, dbType: null, direction: null, size: null);
            parameters.Add("@para_string_2", value: para_string_2, dbType: null, direction: null, size: null);

            // Only when para_bool is true is CreateTable called, on the same connection and before
            // the query; the ## prefix marks a SQL Server global temporary table name.
            if (para_bool == true){
                _connection.CreateTable("##_spLogin_33bfb829_f651_4c0f_8c77_c1159af1a8c5");
            }

            // The affected-row count that Execute returns is not kept.
            _connection.Execute(query, parameters, _transaction);
        }
    }
}
