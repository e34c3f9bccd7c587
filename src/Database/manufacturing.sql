-- Schema of the `manufacturing` catalog: DBConnect.checkDupFFL switches to it ("USE manufacturing;")
-- and looks a dealer up by licence number; SKU description window reads its rows here. Batches are separated by
-- GO lines.

CREATE TABLE dbo.[fflDealers] (
    [dealerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fflNumber] nvarchar(255) NULL
);
GO

-- The SKU descriptions (ManSKUDescEdit: its load runs SQL.ManSKUDescription after switching to this catalog; its
-- save names the table ManSKUDescEdit): a SKU, its description, and the SKU2, MDSKU, NDC and NDCNo columns the
-- window's copy buttons fill.
CREATE TABLE dbo.[ManSKUDescEdit] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SKU] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [SKU2] nvarchar(255) NULL,
    [MDSKU] nvarchar(255) NULL,
    [NDC] nvarchar(255) NULL,
    [NDCNo] nvarchar(255) NULL
);
GO

CREATE SCHEMA [SQL];
GO

CREATE PROCEDURE [SQL].[ManSKUDescription]
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [id], [SKU], [Description], [SKU2], [MDSKU], [NDC], [NDCNo] FROM dbo.[ManSKUDescEdit] ORDER BY [SKU], [id];
END
GO
