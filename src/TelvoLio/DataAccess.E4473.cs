using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// The statements of the electronic 4473 and export disposition windows, written from their callers:
    /// the writes of a disposition's save run in the transaction the caller began (StartTransaction), the others on
    /// a connection of their own.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The status rows of a status code, in id order.</summary>
        public List<Status_Model> GetStatusRows(int status)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.Query<Status_Model>("SELECT * FROM dbo.[Status] WHERE [status] = @status ORDER BY [id]", new { status = status }).ToList();
            }
        }

        /// <summary>Marks the 4473 finalized and completed now.</summary>
        public void CompleteF4473(int id)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("UPDATE dbo.[F4473] SET [form4473Finalized] = 1, [completionDate] = @now WHERE [id] = @id",
                new { id = id, now = DateTime.Now }, ActiveTransaction));
        }

        /// <summary>Writes the 4473's status row (keyed by the 4473's id): updated when it is there, else inserted.</summary>
        public void SaveStatusRow(Status_Model status)
        {
            const string sql = @"IF EXISTS (SELECT 1 FROM dbo.[Status] WHERE [id] = @id)
    UPDATE dbo.[Status] SET [status] = @status, [status_text] = @status_text, [status_date] = @status_date, [status_time] = @status_time,
        [Comment] = @Comment, [Notes] = @Notes, [Updated] = @Updated WHERE [id] = @id
ELSE
    INSERT INTO dbo.[Status] ([id], [status], [status_text], [status_date], [status_time], [Comment], [Notes], [Updated])
    VALUES (@id, @status, @status_text, @status_date, @status_time, @Comment, @Notes, @Updated)";
            RunInTransactionOrOwn(cnn => cnn.Execute(sql, new
            {
                status.id,
                status.status,
                status.status_text,
                status.status_date,
                status.status_time,
                status.Comment,
                status.Notes,
                Updated = status.Updated == default(DateTime) ? DateTime.Now : status.Updated
            }, ActiveTransaction));
        }

        /// <summary>Records the sale of a disposed firearm on that date.</summary>
        public void InsertSalesRecord(DateTime saleDate, int firearmId)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("INSERT INTO dbo.[SalesHistory] ([firearm_id], [SaleDate]) VALUES (@firearmId, @saleDate)",
                new { firearmId = firearmId, saleDate = saleDate }, ActiveTransaction));
        }

        /// <summary>True when no 4473 of that id is stored (its sale is left without its form).</summary>
        public bool IsOrphanSale(int saleId)
        {
            return RunInTransactionOrOwn(cnn => cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM dbo.[F4473] WHERE [id] = @id", new { id = saleId }, ActiveTransaction)) == 0;
        }

        /// <summary>Records that the 4473 was disposed of under the security override, by the signed-in user.</summary>
        public void InsertSecurityOverride(int formId, int overrideType, DateTime overrideDate)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("INSERT INTO dbo.[SecurityOverride] ([F4473_ID], [OverrideType], [UserID], [OverrideDate]) VALUES (@formId, @overrideType, @userId, @overrideDate)",
                new { formId = formId, overrideType = overrideType, userId = Global._user_id, overrideDate = overrideDate }, ActiveTransaction));
        }

        /// <summary>Keeps the addresses the clerk reviewed in the multiple handgun prompt (address, distance, percent, chosen).</summary>
        public void InsertTransferAddress(string address, string distance, string percent, int selected)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("INSERT INTO dbo.[TransferAddress] ([Address], [Distance], [Percent], [Selected], [EntryDate]) VALUES (@address, @distance, @percent, @selected, @now)",
                new { address = address, distance = distance, percent = percent, selected = selected, now = DateTime.Now }, ActiveTransaction));
        }

        /// <summary>Stores one firearm's export record (the export disposition window's values).</summary>
        public void InsertExport(Export_Model export)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute(@"INSERT INTO dbo.[Exports] ([firearm_id], [FormID], [TransfereeName], [Caliber], [TransferDate], [TransactionNumber], [ExportDate], [Name])
VALUES (@FirearmID, @FormID, @TransfereeName, @Caliber, @TransferDate, @TransactionNumber, @ExportDate, @Name)",
                new
                {
                    export.FirearmID,
                    export.FormID,
                    export.TransfereeName,
                    export.Caliber,
                    TransferDate = export.TransferDate == default(DateTime) ? (DateTime?)null : export.TransferDate,
                    export.TransactionNumber,
                    export.ExportDate,
                    export.Name
                }, ActiveTransaction));
        }

        /// <summary>Brings the 4473's firearm count up to date with its TempFirearm rows.</summary>
        public void RefreshFirearmCount(int formId)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("UPDATE dbo.[F4473] SET [Total_Firearms] = (SELECT COUNT(*) FROM dbo.[TempFirearm] WHERE [current4473id] = @id) WHERE [id] = @id",
                new { id = formId }, ActiveTransaction));
        }

        /// <summary>Releases the lock a window holds on a 4473.</summary>
        public void ReleaseFormLock(int formId)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute("DELETE FROM dbo.[FormLock] WHERE [F4473_ID] = @id", new { id = formId }, ActiveTransaction));
        }

        /// <summary>The book's firearms entered on a 4473 (through its TempFirearm rows).</summary>
        public List<Firearm_Model> GetTransferredFirearms(int formId)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.Query<Firearm_Model>("SELECT f.* FROM dbo.[firearms] f INNER JOIN dbo.[TempFirearm] t ON t.[Firearm_ID] = f.[id] WHERE t.[current4473id] = @id ORDER BY t.[ID]",
                    new { id = formId }).ToList();
            }
        }

        /// <summary>
        /// The business the transfer receipt names (the store row), under the receipt's column names: transResName,
        /// transResAddress, transResCity, transResState, transResZipcode and sotaxID (the sales tax rate, empty when none is kept).
        /// </summary>
        public DataTable GetBusinessInfo()
        {
            using (IDbConnection cnn = OpenConnection())
            {
                DataTable table = new DataTable();
                table.Load(cnn.ExecuteReader(@"SELECT TOP 1 [Store_Name] AS [transResName], [Store_Address] AS [transResAddress], [Store_Address_City] AS [transResCity],
    [Store_Address_State] AS [transResState], [Store_Address_Zip] AS [transResZipcode], CAST(NULL AS nvarchar(255)) AS [sotaxID] FROM dbo.[Store] ORDER BY [id]"));
                return table;
            }
        }

        /// <summary>The e-mail status of a 4473's sale; a new one (nothing sent) when none is stored.</summary>
        public EmailStatus_Model GetEmailStatus(int saleId)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                return cnn.Query<EmailStatus_Model>("SELECT * FROM dbo.[EmailStatus] WHERE [SaleID] = @saleId", new { saleId = saleId }).FirstOrDefault()
                    ?? new EmailStatus_Model { SaleID = saleId };
            }
        }

        /// <summary>Writes the e-mail status of a sale: updated when it is there, else inserted.</summary>
        public void UpdateEmailStatus(EmailStatus_Model status)
        {
            const string sql = @"IF EXISTS (SELECT 1 FROM dbo.[EmailStatus] WHERE [SaleID] = @SaleID)
    UPDATE dbo.[EmailStatus] SET [SendAttempts] = @SendAttempts, [Message] = @Message, [AggregateStatus] = @AggregateStatus,
        [Timestamp] = @Timestamp, [LastModified] = @LastModified WHERE [SaleID] = @SaleID
ELSE
    INSERT INTO dbo.[EmailStatus] ([SaleID], [SendAttempts], [Message], [AggregateStatus], [Timestamp], [LastModified])
    VALUES (@SaleID, @SendAttempts, @Message, @AggregateStatus, @Timestamp, @LastModified)";
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute(sql, status);
            }
        }
    }
}
