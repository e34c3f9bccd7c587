-- Schema of the `ManufacturingDb` catalog: the manufacturing part's SqlDataAccess opens every session there
-- (ChangeDatabase("ManufacturingDb")) for the work table, the process flow and the invoices.
-- Batches are separated by GO lines.

CREATE TABLE dbo.[WORK_TABLE] (
    [WORK_TABLE_ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ENTRY_ID] int NULL,
    [BATCH_AV] nvarchar(255) NULL,
    [LOT_AV] nvarchar(255) NULL,
    [INVENTORY_FILE_ID] nvarchar(255) NULL,
    [KIT_CODE_AV] nvarchar(255) NULL,
    [STAGER_ID] nvarchar(255) NULL,
    [ITEM_ID_AV] nvarchar(255) NULL,
    [ITEM_DESC_AV] nvarchar(255) NULL,
    [JOB_CODE_AV] nvarchar(255) NULL,
    [INVENTORY_QTY] nvarchar(255) NULL,
    [QTY_PER_KIT] nvarchar(255) NULL,
    [KIT_QTY] nvarchar(255) NULL,
    [ITEM_TYPE] nvarchar(255) NULL,
    [BIN_TYPE] nvarchar(255) NULL,
    [WEIGHING_FLAG] nvarchar(255) NULL,
    [WHSE_ID] nvarchar(255) NULL,
    [REFERENCE_AV] nvarchar(255) NULL,
    [COMMENT_AV] nvarchar(255) NULL,
    [STAGE_DATE] int NULL,
    [STATUS] nvarchar(255) NULL,
    [PICKED_FLAG] nvarchar(255) NULL,
    [PRINTED_FLAG] nvarchar(255) NULL,
    [ISSUED_FLAG] nvarchar(255) NULL,
    [REMAINING_QTY] nvarchar(255) NULL,
    [ENTRY_LOT] int NULL
);
GO

CREATE TABLE dbo.[Mfg_ProcessFlow] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceID] int NULL,
    [RollID] int NULL,
    [Step] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [lAuto] int NULL,
    [UserID] int NULL
);
GO

CREATE TABLE dbo.[Mfg_Invoice] (
    [RollID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Company] nvarchar(255) NULL,
    [FFL] nvarchar(255) NULL,
    [InvoiceDate] datetime NULL,
    [workType] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Mfg_InvoiceHist] (
    [RollID] int NOT NULL PRIMARY KEY,
    [Company] nvarchar(255) NULL,
    [FFL] nvarchar(255) NULL,
    [InvoiceDate] datetime NULL,
    [workType] nvarchar(255) NULL
);
GO

CREATE PROCEDURE dbo.[spMfgProcessFlow_Select]
    @InvoiceID int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[Mfg_ProcessFlow] WHERE [InvoiceID] = @InvoiceID;
END
GO

CREATE PROCEDURE dbo.[spMfgProcessFlow_DeleteForInvoice]
    @InvoiceID int
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.[Mfg_ProcessFlow] WHERE [InvoiceID] = @InvoiceID;
END
GO

-- The manufactured firearms the manufacturing drop-downs (ComboBoxMan, through the statements of
-- DataAccess.COM) list: Sku, manufacturer, model, type, caliber or gauge and description; Disposed is 0 until
-- the firearm is disposed of.
CREATE TABLE dbo.[ManufacturedFirearms] (
    [Sku] nvarchar(50) NOT NULL PRIMARY KEY,
    [Manufacturer] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [FirearmType] nvarchar(255) NULL,
    [Caliber_Gauge] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [Disposed] bit NOT NULL DEFAULT 0
);
GO

-- The received outside-process items (ReceiveOutsideProcess: SqlDataAccess.SaveLinks writes one row a
-- received item, UpdateMode stamps the rows of one receipt with its key).
CREATE TABLE dbo.[Mfg_ReceivedLinks] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ItemID] int NULL,
    [BatchID] int NULL
);
GO

-- The acquisition batches saved (ManufactureAcquire: SqlDataAccess.SetRecordFlag, one row a saved batch key).
CREATE TABLE dbo.[Mfg_SavedBatches] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BatchID] int NULL,
    [SavedOn] datetime NULL
);
GO

-- The assembly disposition reports saved (AssemblyDisposition.SaveReport: one row a report, read empty for
-- its columns and written through SqlDataAccess.SaveRow).
CREATE TABLE dbo.[DisposalReport] (
    [ReportId] int NULL,
    [UserName] nvarchar(255) NULL,
    [CreatedOn] datetime NULL,
    [ReportName] nvarchar(255) NULL,
    [ReportFolder] nvarchar(max) NULL,
    [ReportType] int NULL,
    [AssemblyNumbers] nvarchar(max) NULL,
    [Active] bit NULL
);
GO
