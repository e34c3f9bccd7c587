-- Schema of the `_aerp_fflfakes` catalog: the manufacturing part's DatabaseGateway switches to it
-- (ChangeDatabase("[_aerp_fflfakes]")) for the manufacturing routing windows.
-- Batches are separated by GO lines.

CREATE TABLE dbo.[tblManufacturingCatalog] (
    [ManufacturingCatalogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ManufacturingItemId] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [RevNo] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tblManufacturingRouting] (
    [ManufacturingRoutingId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Lot] nvarchar(255) NULL,
    [ManufacturingItemId] nvarchar(255) NULL,
    [ManufacturingDatePlanned] datetime NULL,
    [ManufacturingTimePlanned] nvarchar(255) NULL,
    [ManufacturingFutureTimePlanned] nvarchar(255) NULL,
    [ManufacturingDeliveryDate] datetime NULL,
    [ManufacturingPriority] int NULL,
    [ManufacturingPriorityByPurchaseOrder] int NULL,
    [ManufacturingIsReprogram] bit NULL,
    [ManufacturingIsCompleted] bit NULL,
    [ManufacturingReprogramBy] nvarchar(255) NULL,
    [ManufacturingReprogramDate] datetime NULL,
    [ManufacturingReprogramComment] nvarchar(max) NULL,
    [PallettingStationCode] nvarchar(255) NULL,
    [ManufacturingCatalogId] int NULL
);
GO

CREATE TABLE dbo.[tblFridtechPallettingStation] (
    [Code] nvarchar(255) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[tblMaedaSeikiPallettingStation] (
    [Code] nvarchar(255) NOT NULL PRIMARY KEY
);
GO
