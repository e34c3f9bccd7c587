-- Schema of the `FaunDB3` catalog: the gunsmith return log that the Gunsmith Returns window (012 Tools/GunsmithReturnRecords)
-- lists, edits (DBConnect.SqlUpdateDataTable on RETURNLOG) and reopens (SENT = 'N' by RV_SERNUM). Batches are separated by GO lines.

CREATE TABLE dbo.[RETURNLOG] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RV_SERNUM] int NULL,
    [RV_DATE] nvarchar(50) NULL,
    [RV_ITEM] nvarchar(255) NULL,
    [RV_SERIAL] nvarchar(255) NULL,
    [REASON_FF] nvarchar(255) NULL,
    [DATESENT] nvarchar(50) NULL,
    [SENT] nvarchar(1) NULL
);
GO
