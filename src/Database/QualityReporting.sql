-- Schema of the `QualityReporting` catalog: the manufacturing part's SqlDataAccess reads its users there
-- ("USE QualityReporting ..."). Batches are separated by GO lines.

CREATE TABLE dbo.[USERS] (
    [USER_NAME] nvarchar(255) NOT NULL PRIMARY KEY,
    [FFLNAS_UserName] nvarchar(255) NULL,
    [SUPERVISOR_Access_Level] int NULL
);
GO
