-- Schema of the `manufacturing` catalog: DBConnect.checkDupFFL switches to it ("USE manufacturing;")
-- and looks a dealer up by licence number. Batches are separated by GO lines.

CREATE TABLE dbo.[fflDealers] (
    [dealerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fflNumber] nvarchar(255) NULL
);
GO
