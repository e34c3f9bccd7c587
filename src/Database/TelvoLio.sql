-- Schema of the main catalog (telvolio): the tables, columns and stored procedures that the
-- program's SQL, its Dapper models (src/TelvoLio/Models) and its typed data sets
-- (src/TelvoLio/UI, Reports, License) read and write, in their plainest form.
-- Where several parts of the program use one table name with different columns, the table holds
-- all of them. Text columns are nvarchar(255) unless a model or data set says otherwise.
-- Run against an empty catalog; batches are separated by GO lines.

CREATE TABLE dbo.[_4473] (
    [_4473id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [qc_q_status] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[AcqSum] (
    [AcqDate] datetime NULL,
    [Acqqty] int NULL,
    [AcqSource] nvarchar(255) NULL,
    [Barrlngth] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [CountryCode] nvarchar(255) NULL,
    [DispoDate] datetime NULL,
    [DispQty] int NULL,
    [DivestTyp] nvarchar(255) NULL,
    [Importer] nvarchar(255) NULL,
    [LineCtr] int NULL,
    [Make] nvarchar(255) NULL,
    [Manu_Mode] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [Recipient] nvarchar(255) NULL,
    [SerialNum] nvarchar(255) NULL,
    [sernfaid] int NULL,
    [Type] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Acquire_type] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(max) NULL,
    [LastUpdated] datetime NULL,
    [Migrated] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [Vendor] nvarchar(255) NULL
);
GO

-- The manufacturer's acquisitions (AcquireManUC: DB.acquisitions_master; its firearms go to [Acquisitions]).
CREATE TABLE dbo.[acquisitions_master] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ffl] nvarchar(255) NULL,
    [description] nvarchar(255) NULL,
    [exempt] nvarchar(255) NULL,
    [created] datetime NULL,
    [contact] nvarchar(255) NULL,
    [inactive] bit NULL
);
GO

CREATE TABLE dbo.[Acquisitions] (
    [manufacturer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [modelPin] nvarchar(255) NULL,
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [acquisition_master_id] int NULL,
    [manufacturer_id] int NULL,
    [caliber] nvarchar(255) NULL,
    [serial] nvarchar(255) NULL,
    [mfg] nvarchar(255) NULL,
    [cost] nvarchar(255) NULL,
    [notes] nvarchar(max) NULL,
    [gun_condition] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[AppSetting] (
    [Name] nvarchar(255) NULL,
    [Value] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[area_codes] (
    [AreaCode] nvarchar(255) NULL,
    [AreaCodeCell] nvarchar(255) NULL,
    [AreaCodeFAX] nvarchar(255) NULL,
    [AreaCodeMailing] nvarchar(255) NULL,
    [AreaCodeOutOfBusiness] nvarchar(255) NULL,
    [AreaCodePhone] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ATF_Consignments] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AmtPaid] int NULL,
    [Balance] nvarchar(255) NULL,
    [ConsignDate] datetime NULL,
    [Consignor] nvarchar(255) NULL,
    [FFL_ID] nvarchar(255) NULL,
    [LICENSE] nvarchar(255) NULL,
    [Notes] nvarchar(max) NULL,
    [purged] bit NULL,
    [SalesRep] nvarchar(255) NULL,
    [stuffFFL_ID] int NULL,
    [Total] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ATF_FFLs] (
    [A_City] nvarchar(255) NULL,
    [A_County] nvarchar(255) NULL,
    [A_Street] nvarchar(255) NULL,
    [A_ZipCode] nvarchar(255) NULL,
    [Business2] nvarchar(255) NULL,
    [BusinessName] nvarchar(255) NULL,
    [Business_Trade_Name] nvarchar(255) NULL,
    [Contact] nvarchar(255) NULL,
    [Contact_Email] nvarchar(255) NULL,
    [Email] nvarchar(255) NULL,
    [Fax] nvarchar(255) NULL,
    [FFL_ID] nvarchar(255) NULL,
    [FFL_Num] nvarchar(255) NULL,
    [Legal_Business_Type_ID] int NULL,
    [Line_Number] nvarchar(255) NULL,
    [Mailing_City] nvarchar(255) NULL,
    [Mailing_County] nvarchar(255) NULL,
    [Mailing_Phone] nvarchar(255) NULL,
    [Mailing_SID] int NULL,
    [Mailing_Street] nvarchar(255) NULL,
    [Mailing_ZIP] nvarchar(255) NULL,
    [OutOfBusiness] bit NULL,
    [OutOfBusiness_Phone] nvarchar(255) NULL,
    [Ph] nvarchar(255) NULL,
    [Ph_Cell] nvarchar(255) NULL,
    [POC_Signing_Execution_Title] nvarchar(255) NULL,
    [POC_Sig_Exe_Email] nvarchar(255) NULL,
    [Purge] bit NULL,
    [SID] int NULL,
    [Type] nvarchar(255) NULL,
    [Type_ID] int NULL
);
GO

CREATE TABLE dbo.[ATF_Master] (
    [Manufacturer] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [Sku] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ATFDisposition4473Transferee] (
    [LastUpdate] datetime NULL,
    [TransferComplete] nvarchar(255) NULL,
    [TransferID] int NULL,
    [_4473Comments] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[ATFFirearmType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FirearmCode] nvarchar(255) NULL,
    [FirearmType] nvarchar(255) NULL,
    [ShortName] nvarchar(255) NULL,
    [ABBREVIATION] nvarchar(255) NULL,
    [FirearmTypeKey] int NULL
);
GO

CREATE TABLE dbo.[bcustomer_new] (
    [Customer_Name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[bexportsellers] (
    [SellerSellerName] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[CaliberGauge] (
    [caliberGauge] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[CMN] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [computerName] nvarchar(255) NULL,
    [status] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[consignmentdetails] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[CT4473] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateTimeStart] datetime NULL,
    [f4473id] int NULL,
    [FFL] nvarchar(255) NULL,
    [TheSale] nvarchar(255) NULL,
    [PrintedName] nvarchar(255) NULL,
    [Dealers] nvarchar(255) NULL,
    [DealerLicence] nvarchar(255) NULL,
    [Manufacturer] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [OAL] nvarchar(255) NULL,
    [BBL] nvarchar(255) NULL,
    [CountryImport] nvarchar(255) NULL,
    [ATFFirearmType] nvarchar(255) NULL,
    [NameManufacturerImporter] nvarchar(255) NULL,
    [Address] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [City] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [FirearmType] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [EffectiveDate] datetime NULL,
    [UIC] nvarchar(255) NULL,
    [DocketNumber] nvarchar(255) NULL,
    [StoreNumber] nvarchar(255) NULL,
    [SalesRep] nvarchar(255) NULL,
    [DateTimeFinish] datetime NULL,
    [COMPLETED] int NULL,
    [Longitude] nvarchar(255) NULL,
    [Latitude] nvarchar(255) NULL,
    [CustomerType] nvarchar(255) NULL,
    [CreatedBy] nvarchar(255) NULL,
    [HomeCountyorParish] nvarchar(255) NULL,
    [CustZip] nvarchar(255) NULL,
    [CertOfClearance] nvarchar(255) NULL,
    [FINALIZED] int NULL,
    [PermitExpireDate] datetime NULL,
    [PermitNumber] nvarchar(255) NULL,
    [CustomValue1] nvarchar(255) NULL,
    [CustomValue2] nvarchar(255) NULL,
    [AllAbove] int NULL,
    [F2ManuImpoCollName] nvarchar(255) NULL,
    [F2ManuImpoDate] datetime NULL,
    [F2ManuImpoName] nvarchar(255) NULL,
    [IsPurchaseHandgun] int NULL,
    [IsPurchaseOther] int NULL,
    [PurchaseDate] datetime NULL,
    [PurchaseImporter] nvarchar(255) NULL,
    [PurchaseMakeModelCaliber] nvarchar(255) NULL,
    [PurchaseManufactuerer] nvarchar(255) NULL,
    [PurchaseNameFirst] int NULL,
    [PurchaseSerialNumber] nvarchar(255) NULL,
    [PurchaseTypeOfFirearm] nvarchar(255) NULL,
    [Question13] int NULL,
    [Question14] int NULL,
    [Question15] int NULL,
    [Question16] int NULL,
    [Question17] int NULL,
    [Question18] int NULL,
    [Question19] int NULL,
    [Question20] int NULL,
    [Question21] int NULL,
    [Question22] int NULL,
    [Question23] int NULL,
    [SFNoBothLW] int NULL,
    [TransferPremisOrResidence] int NULL
);
GO

CREATE TABLE dbo.[CTFirearm] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FirearmID] int NULL,
    [CT4473ID] int NULL,
    [Manufacturer] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ctfirearmtype] (
    [ctfirearmtype] nvarchar(255) NULL,
    [firearmid] int NULL,
    [firearmtype] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Customer] (
    [Inactive] bit NULL,
    [ListID] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[dbFFLAcq_Core] (
    [fldLic_RegNum] nvarchar(255) NULL
);
GO

-- The dispose window's ATF import queue (FFLDispose: DBConnect.DEAQueueATFImport adds a firearm, NFAFirearmData
-- completes its model, caliber and holder).
CREATE TABLE dbo.[DEAQueueMasterList] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Manufacturer] nvarchar(255) NULL,
    [SerialNo] nvarchar(255) NULL,
    [ManufactureDate] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Model] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [In Having Of] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Description] (
    [Description] nvarchar(max) NULL,
    [Inactive] bit NULL
);
GO

CREATE TABLE dbo.[DimDescriptiveNarrativeType] (
    [DescriptiveNarrativetypeId] int NULL,
    [DesriptiveNarrativeDesc] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[DisposalLog] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ComplianceID] int NULL,
    [FirearmID] int NULL,
    [DT] datetime NULL,
    [DestinationName] nvarchar(255) NULL,
    [DestinationStreet] nvarchar(255) NULL,
    [DestinationStreet2] nvarchar(255) NULL,
    [DestinationCity] nvarchar(255) NULL,
    [DestinationState] nvarchar(255) NULL,
    [DestinationZip] nvarchar(255) NULL,
    [DispositionType] nvarchar(255) NULL,
    [UserID] int NULL
);
GO

CREATE TABLE dbo.[Dispositions] (
    [manufacturer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [modelPin] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[DOCUMENTS] (
    [DOCUMENT] varbinary(max) NULL,
    [PATH] nvarchar(255) NULL
);
GO

-- The firearms a multiple-handgun sale report was made for (Electronic4473: DataAccess.InsertDocument).
CREATE TABLE dbo.[FirearmDocuments] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [firearm_id] int NULL,
    [serialnumber] nvarchar(255) NULL,
    [dispositionnumber] nvarchar(255) NULL,
    [dispositiondate] datetime NULL,
    [created] datetime NULL
);
GO

-- The files the main window's FTP check found in the download folder, to be imported (DataAccess.BulkUploadImport).
CREATE TABLE dbo.[ftp_imports] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [file_name] nvarchar(255) NULL,
    [listed_on] datetime NULL
);
GO

CREATE TABLE dbo.[eighteeng_acquire_types] (
    [acquire_type] nvarchar(255) NULL,
    [def] nvarchar(255) NULL
);
GO

-- The DYMO label templates the label window (DYMO/AddLabel) uploads: AlertService.addLabel.
CREATE TABLE dbo.[DymoLabels] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LabelName] nvarchar(255) NULL,
    [FileName] nvarchar(255) NULL,
    [LabelFile] varbinary(max) NULL,
    [PrinterType] nvarchar(255) NULL,
    [FileHash] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.Customer_TBL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReallifeName] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.Gunsmiths_TBL] (
    [GunsmithReceipt] nvarchar(255) NULL,
    [IsActive] nvarchar(255) NULL,
    [IsPrimary] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.Pawnshop_TBL] (
    [IsPawnBroker] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.QBSettings_TBL] (
    [LastCacheTime] nvarchar(255) NULL,
    [QBCacheInterval] nvarchar(255) NULL,
    [QBInvoiceTemplate] nvarchar(255) NULL,
    [QBItemName] nvarchar(255) NULL,
    [QBPassword] nvarchar(255) NULL,
    [QBPurchaseOrderTemplate] nvarchar(255) NULL,
    [QBSalesOrderTemplate] nvarchar(255) NULL,
    [QBSalesReceiptTemplate] nvarchar(255) NULL,
    [QBSaleTaxItem] nvarchar(255) NULL,
    [QBTaxCodeID] int NULL,
    [QBUsername] nvarchar(255) NULL,
    [QuickBooksCompaniesQBW] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.SAC_Dispositions_TBL] (
    [StateWait] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.SAC_Settings_TBL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BackupServiceSwitch] nvarchar(255) NULL,
    [IntegrationPassword] nvarchar(255) NULL,
    [IntegrationUserName] nvarchar(255) NULL,
    [ManufacturingType] nvarchar(255) NULL,
    [MultipleSort] nvarchar(255) NULL,
    [UseConsignment] nvarchar(255) NULL,
    [UseDocumentsDB] nvarchar(255) NULL,
    [UseIntegration] nvarchar(255) NULL,
    [TopazCapture] nvarchar(255) NULL,
    [UseInventoryID] int NULL,
    [UseTransactionNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.Settings_TBL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NFA] nvarchar(255) NULL,
    [NFAAuthorizedPerson] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ellatra-business-store-management-product-v1-016.Stores_TBL] (
    [IsSelected] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Event] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [eventname] nvarchar(255) NULL,
    [eventdescription] nvarchar(max) NULL,
    [eventstreet1] nvarchar(255) NULL,
    [eventstreet2] nvarchar(255) NULL,
    [eventcity] nvarchar(255) NULL,
    [eventstate] nvarchar(255) NULL,
    [eventzip] nvarchar(255) NULL,
    [tabsort] int NULL
);
GO

-- for EventEditForm (Core/UI): the event log it lists and edits, key event_logid
CREATE TABLE dbo.[event_log_table] (
    [event_logid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [subject] nvarchar(255) NULL,
    [description] nvarchar(255) NULL,
    [date_needed] nvarchar(255) NULL,
    [time_needed] nvarchar(255) NULL,
    [record_type] nvarchar(255) NULL,
    [federal_firearms_licensee] nvarchar(255) NULL,
    [priority] nvarchar(255) NULL,
    [status] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[F4473] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BirthDate] datetime NULL,
    [CalCertStandards] nvarchar(255) NULL,
    [CaleaStandards] nvarchar(255) NULL,
    [California_Handgun_Roster] nvarchar(255) NULL,
    [CliExam] nvarchar(255) NULL,
    [CliQuestionaire] nvarchar(255) NULL,
    [CompletedByFirstName] nvarchar(255) NULL,
    [CompletedByLastName] nvarchar(255) NULL,
    [CompletedBySignature] nvarchar(255) NULL,
    [CompletedByTitle] nvarchar(255) NULL,
    [CompletedDate] datetime NULL,
    [ConsentedToBackgroundCheck] nvarchar(255) NULL,
    [Contractor] nvarchar(255) NULL,
    [CriminalOrCivilLawsuit] nvarchar(255) NULL,
    [DateencodedinFFL] datetime NULL,
    [DateSubmittedForTransfer] nvarchar(255) NULL,
    [DealerContractorAddress1] nvarchar(255) NULL,
    [DealerContractorAddress2] nvarchar(255) NULL,
    [DealerContractorCity] nvarchar(255) NULL,
    [DealerContractorCompany] nvarchar(255) NULL,
    [DealerContractorDate] datetime NULL,
    [DealerContractorEmail] nvarchar(255) NULL,
    [DealerContractorFirstName] nvarchar(255) NULL,
    [DealerContractorLastName] nvarchar(255) NULL,
    [DealerContractorLicense] nvarchar(255) NULL,
    [DealerContractorPhone] nvarchar(255) NULL,
    [DealerContractorSignaturePath] nvarchar(255) NULL,
    [DealerContractorStateId] int NULL,
    [DealerContractorTitle] nvarchar(255) NULL,
    [DealerContractorZipCode] nvarchar(255) NULL,
    [DenialJustification] nvarchar(255) NULL,
    [DenialRelatedToMatch] nvarchar(255) NULL,
    [Denied] nvarchar(255) NULL,
    [DisciplinaryProceeding] nvarchar(255) NULL,
    [DrivingLicenseId] int NULL,
    [DrivingLicenseStateId] int NULL,
    [DuiOrDwi] nvarchar(255) NULL,
    [Email] nvarchar(255) NULL,
    [EnforcementOrFieldPersonnel] nvarchar(255) NULL,
    [f4473id] int NULL,
    [FimsReference] nvarchar(255) NULL,
    [FimsReference63] nvarchar(255) NULL,
    [FirearmRelatedCitation] nvarchar(255) NULL,
    [FirearmReplicaOrAntique] nvarchar(255) NULL,
    [FirearmsDestroyed] nvarchar(255) NULL,
    [FirearmsDestroyedDate] datetime NULL,
    [FirearmsDestroyedMethod] nvarchar(255) NULL,
    [FirearmsLost] nvarchar(255) NULL,
    [FirearmsLostDate] datetime NULL,
    [FirearmsLostDetails] nvarchar(255) NULL,
    [FirearmsReadyForInspection] nvarchar(255) NULL,
    [FirearmsRecalled] nvarchar(255) NULL,
    [FirearmsRecalledDate] datetime NULL,
    [FirearmsRecalledDetails] nvarchar(255) NULL,
    [FirearmsStolen] nvarchar(255) NULL,
    [FirearmsStolenDate] datetime NULL,
    [FirearmsStolenDetails] nvarchar(255) NULL,
    [FirstName] nvarchar(255) NULL,
    [FrdCounty] nvarchar(255) NULL,
    [FrdLicense] nvarchar(255) NULL,
    [FrdState] nvarchar(255) NULL,
    [GunCategoryHandgun] nvarchar(255) NULL,
    [GunCategoryLevel2] nvarchar(255) NULL,
    [HipaaDate] datetime NULL,
    [IdLast4] nvarchar(255) NULL,
    [ImmigrationAlienNumber] nvarchar(255) NULL,
    [ImmigrationArrivalDate] datetime NULL,
    [ImmigrationCountryOfIssuance] nvarchar(255) NULL,
    [ImmigrationIdCardNumber] nvarchar(255) NULL,
    [ImmigrationNaturalizationNumber] nvarchar(255) NULL,
    [ImmigrationVisaNumber] nvarchar(255) NULL,
    [IndictedForAFelony] nvarchar(255) NULL,
    [IsAlienAdmittedVisaOrNonimmigrant] nvarchar(255) NULL,
    [IsAlienIllegally] nvarchar(255) NULL,
    [IsFugitiveOfJustice] nvarchar(255) NULL,
    [IsUsCitizen] nvarchar(255) NULL,
    [IsUsNationalCitizenWithoutDocumentation] nvarchar(255) NULL,
    [Itf] nvarchar(255) NULL,
    [LastName] nvarchar(255) NULL,
    [LocalLicense] nvarchar(255) NULL,
    [LocalLicense63] nvarchar(255) NULL,
    [LocationId] int NULL,
    [LostOrStolenReportItemNumber] nvarchar(255) NULL,
    [LostOrStolenReportLocalAgency] nvarchar(255) NULL,
    [LostOrStolenReportMadeBefore] nvarchar(255) NULL,
    [Manufactured] nvarchar(255) NULL,
    [NoticeOfExpenditure] nvarchar(255) NULL,
    [NoticeOfExpenditureDate] datetime NULL,
    [NotPreviouslyDisapproved] nvarchar(255) NULL,
    [NoVacationOfWarrants] nvarchar(255) NULL,
    [OtherGunManufacturer] nvarchar(255) NULL,
    [OtherGunModel] nvarchar(255) NULL,
    [OtherGunSerial] nvarchar(255) NULL,
    [Paperwork] nvarchar(255) NULL,
    [PenaltiesProhibitedAct] nvarchar(255) NULL,
    [PenaltyCertificate] nvarchar(255) NULL,
    [PenaltyCliBackground] nvarchar(255) NULL,
    [PenaltySampleQuestion] nvarchar(255) NULL,
    [PenaltySummaryTermination] nvarchar(255) NULL,
    [PenaltyWarningTermination] nvarchar(255) NULL,
    [PenaltyWarningTerminationNull] nvarchar(255) NULL,
    [PersonalPurchasePrivateParty] nvarchar(255) NULL,
    [PhoneNumber] nvarchar(255) NULL,
    [PlaceOfBirth] nvarchar(255) NULL,
    [PlaceOfBusiness] nvarchar(255) NULL,
    [PoliceOfficer] nvarchar(255) NULL,
    [PoliceQuestionaireCompleted] nvarchar(255) NULL,
    [Portland] nvarchar(255) NULL,
    [PurchaserType] nvarchar(255) NULL,
    [ReceivedBy] nvarchar(255) NULL,
    [ResidenceAddress] nvarchar(max) NULL,
    [ResidenceCity] nvarchar(255) NULL,
    [ResidenceCounty] nvarchar(255) NULL,
    [ResidenceStateId] int NULL,
    [ResidenceZipcode] nvarchar(255) NULL,
    [ReturningDeviceIssuedByAgency] nvarchar(255) NULL,
    [SecondLocalLicense] nvarchar(255) NULL,
    [SelfPurchase] nvarchar(255) NULL,
    [Sop] nvarchar(255) NULL,
    [StandardHandgunRoster] nvarchar(255) NULL,
    [StateCaliforniaDealerCard] nvarchar(255) NULL,
    [StateDriverLicense] nvarchar(255) NULL,
    [StateId] int NULL,
    [StateIdNumber] nvarchar(255) NULL,
    [StateIssuingId] int NULL,
    [Submit] nvarchar(255) NULL,
    [SubmittedBy] nvarchar(255) NULL,
    [Suffix] nvarchar(255) NULL,
    [SuspectedGlue] nvarchar(255) NULL,
    [SuspectedMarijuana] nvarchar(255) NULL,
    [SuspectedPcp] nvarchar(255) NULL,
    [TransferCancelled] nvarchar(255) NULL,
    [TransferCompleted] nvarchar(255) NULL,
    [TransferCompletedThirdParty] nvarchar(255) NULL,
    [TransferInState] nvarchar(255) NULL,
    [Valid] int NULL,
    [ValidationMessage] nvarchar(255) NULL,
    [ViewedOnOtherLocation] nvarchar(255) NULL,
    [WrittenCertificationFromCa] nvarchar(255) NULL,
    [WrittenCertificationFromCaDate] datetime NULL,
    [TransNumber] nvarchar(255) NULL,
    [Firearm_Count] nvarchar(255) NULL,
    [Last_Name] nvarchar(255) NULL,
    [First_Name] nvarchar(255) NULL,
    [Middle_Name] nvarchar(255) NULL,
    [Cadence] nvarchar(255) NULL,
    [Street_Address] nvarchar(255) NULL,
    [City] nvarchar(255) NULL,
    [ResideInCityLimits] nvarchar(255) NULL,
    [County] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [Zipcode] nvarchar(255) NULL,
    [POB_US] nvarchar(255) NULL,
    [POB_Foreign] nvarchar(255) NULL,
    [Height_Ft] nvarchar(255) NULL,
    [Height_In] nvarchar(255) NULL,
    [Weight] nvarchar(255) NULL,
    [Gender] nvarchar(255) NULL,
    [DOB] datetime NULL,
    [Is_Pawn] int NULL,
    [Line_Numbers] nvarchar(255) NULL,
    [Is_Private] int NULL,
    [SSN] nvarchar(255) NULL,
    [UPIN] nvarchar(255) NULL,
    [Hispanic] int NULL,
    [AI] int NULL,
    [AA] int NULL,
    [White] int NULL,
    [Asian] int NULL,
    [Islander] int NULL,
    [MiddleEast] int NULL,
    [Country_US] int NULL,
    [Country_Foreign] int NULL,
    [Country_List] nvarchar(255) NULL,
    [Alien] int NULL,
    [USAN] nvarchar(255) NULL,
    [Q21A] nvarchar(255) NULL,
    [Q21B] int NULL,
    [Q21C] int NULL,
    [Q21D] int NULL,
    [Q21E] int NULL,
    [Q21F] int NULL,
    [Q21G] int NULL,
    [Q21H] int NULL,
    [Q21I] int NULL,
    [Q21J] int NULL,
    [Q21K] int NULL,
    [Q21L] int NULL,
    [Q21M1] int NULL,
    [Q21M2] nvarchar(255) NULL,
    [Q21N] int NULL,
    [BuyerInitial_Signature] varbinary(max) NULL,
    [BuyerInitial_Date] datetime NULL,
    [BuyerInitial_Signature_Captured] int NULL,
    [HandGun] int NULL,
    [LongGun] int NULL,
    [Other] int NULL,
    [Event_Name] nvarchar(255) NULL,
    [Event_Address] nvarchar(255) NULL,
    [Event_County] nvarchar(255) NULL,
    [Event_CityStateZip] nvarchar(255) NULL,
    [Event_Id] int NULL,
    [Id_IssuingAuthority] nvarchar(255) NULL,
    [Id_Type] nvarchar(255) NULL,
    [Id_Number] nvarchar(255) NULL,
    [Id_ExpDate] datetime NULL,
    [Alternate_Documentation] nvarchar(255) NULL,
    [PCS_Base] nvarchar(255) NULL,
    [PCS_Date] datetime NULL,
    [PCS_OrderNumber] nvarchar(255) NULL,
    [NAP_DocumentType] nvarchar(255) NULL,
    [NICS_TransmitDate] datetime NULL,
    [NTN] nvarchar(255) NULL,
    [Initial_Proceed] int NULL,
    [Initial_Denied] int NULL,
    [Initial_Cancelled] int NULL,
    [Initial_Delayed] int NULL,
    [Delayed_TransferDate] datetime NULL,
    [Prior_Proceed] int NULL,
    [PriorProceed_Date] datetime NULL,
    [Prior_Denied] int NULL,
    [PriorDenied_Date] datetime NULL,
    [Prior_Cancelled] int NULL,
    [PriorCancelled_Date] datetime NULL,
    [Prior_NoResponse] int NULL,
    [Prior_Overturned] int NULL,
    [PriorOverturned_Date] datetime NULL,
    [Prior_Additional_Delay] int NULL,
    [PriorAdditionalDelay_Received_Date] datetime NULL,
    [PriorAdditionalDelay_Transfer_Date] datetime NULL,
    [PriorAdditionalNoResponse] int NULL,
    [After_TransferDate] datetime NULL,
    [After_Proceed] int NULL,
    [After_Denied] int NULL,
    [After_Cancelled] int NULL,
    [Completing_Name] nvarchar(255) NULL,
    [NFA_NoNICS] int NULL,
    [Permit_NoNICS] int NULL,
    [Permit_StateType] nvarchar(255) NULL,
    [Permit_IssDate] datetime NULL,
    [Permit_ExpDate] datetime NULL,
    [Permit_Number] nvarchar(255) NULL,
    [BuyerRecert_Signature] varbinary(max) NULL,
    [BuyerRecert_Date] datetime NULL,
    [BuyerRecert_Signature_Captured] int NULL,
    [FFL_Use] nvarchar(255) NULL,
    [FFL_Info] nvarchar(255) NULL,
    [FFL_Name] nvarchar(255) NULL,
    [FFL_Signature] varbinary(max) NULL,
    [FFL_Date] datetime NULL,
    [FFL_Signature_Captured] int NULL,
    [User_Id] int NULL,
    [AdditionalFirearmsListed] bit NULL,
    [Address] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [addressCity] nvarchar(255) NULL,
    [AddressLine1] nvarchar(255) NULL,
    [addressState] nvarchar(255) NULL,
    [addressStreet] nvarchar(255) NULL,
    [addressZip] nvarchar(255) NULL,
    [Admission_Number] nvarchar(255) NULL,
    [Alien_Code] nvarchar(255) NULL,
    [Alien_Number] nvarchar(255) NULL,
    [AlienNumber] nvarchar(255) NULL,
    [American_Indian] nvarchar(255) NULL,
    [Answer26] int NULL,
    [Answer27] int NULL,
    [AOC] nvarchar(255) NULL,
    [BaseType] nvarchar(255) NULL,
    [BatchStatus] int NULL,
    -- The state check windows' marks: the transfer proceeds / instant check (1), issue immediately, the automation result's user.
    [TransferStatus] int NULL,
    [ISSUEIMMEDIATELY] nvarchar(255) NULL,
    [AutomationResult] nvarchar(255) NULL,
    [AutomationUser] nvarchar(255) NULL,
    [Birth_City] nvarchar(255) NULL,
    [Birth_Country] nvarchar(255) NULL,
    [Birth_Date] datetime NULL,
    [Birth_State] nvarchar(255) NULL,
    [BirthPlace] nvarchar(255) NULL,
    [Black] nvarchar(255) NULL,
    [Buyer_Address] nvarchar(255) NULL,
    [Buyer_Birth_Country] nvarchar(255) NULL,
    [Buyer_Birth_Date] datetime NULL,
    [Buyer_Birth_State] nvarchar(255) NULL,
    [Buyer_City] nvarchar(255) NULL,
    [Buyer_County] nvarchar(255) NULL,
    [Buyer_CS_Address_City] nvarchar(255) NULL,
    [Buyer_CS_Address_Line_1] nvarchar(255) NULL,
    [Buyer_CS_Address_Line_2] nvarchar(255) NULL,
    [Buyer_CS_Address_State] nvarchar(255) NULL,
    [Buyer_Ethnicity] nvarchar(255) NULL,
    [Buyer_First_Name] nvarchar(255) NULL,
    [Buyer_Height] nvarchar(255) NULL,
    [Buyer_ID_Document_Description] nvarchar(max) NULL,
    [Buyer_ID_Does_Not_Expire] nvarchar(255) NULL,
    [Buyer_ID_Expiration_Date] datetime NULL,
    [Buyer_ID_Issue_Date] datetime NULL,
    [Buyer_ID_Issuing_Authority] nvarchar(255) NULL,
    [Buyer_ID_Number] nvarchar(255) NULL,
    [Buyer_Last_Name] nvarchar(255) NULL,
    [Buyer_Middle_Name] nvarchar(255) NULL,
    [Buyer_Name] nvarchar(255) NULL,
    [Buyer_Sex] nvarchar(255) NULL,
    [Buyer_Signature] nvarchar(255) NULL,
    [Buyer_Signature_Date] datetime NULL,
    [Buyer_Signed] int NULL,
    [Buyer_State] nvarchar(255) NULL,
    [Buyer_Suffix] nvarchar(255) NULL,
    [Buyer_Weight] nvarchar(255) NULL,
    [Buyer_Zip_Code] nvarchar(255) NULL,
    [BuyerName] nvarchar(255) NULL,
    [BuyerPermitNumber] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [Citizenship] nvarchar(255) NULL,
    [Citizenship_Code] nvarchar(255) NULL,
    [Citizenship_Country] nvarchar(255) NULL,
    [Citizenship_Status] int NULL,
    [City_Limits] nvarchar(255) NULL,
    [completionDate] datetime NULL,
    [CountryOfCitizenship] nvarchar(255) NULL,
    [CustomerPhone] nvarchar(255) NULL,
    [Date] nvarchar(255) NULL,
    [Date_of_Birth] datetime NULL,
    [DateOfBirth] datetime NULL,
    [DateOfPurchase] datetime NULL,
    [delay_date] datetime NULL,
    [DeliveryDate] datetime NULL,
    [DOB_Day] datetime NULL,
    [DOB_Month] datetime NULL,
    [DOB_Year] datetime NULL,
    [EmployeeId] int NULL,
    [EmployeeName] nvarchar(255) NULL,
    [Ethnicity] nvarchar(255) NULL,
    [Exception_Code] int NULL,
    [Exception_Documentation] nvarchar(255) NULL,
    [Exception_Text] nvarchar(255) NULL,
    [Expiration] nvarchar(255) NULL,
    [F4473_ID] int NULL,
    [F4473Key] int NULL,
    [FaceToFaceDate] nvarchar(255) NULL,
    [FairDate] datetime NULL,
    [FamilyName] nvarchar(255) NULL,
    [FFL_Licensee_Address] nvarchar(255) NULL,
    [Ffl_Number] nvarchar(255) NULL,
    [FFLFirstName] nvarchar(255) NULL,
    [FFLLastName] nvarchar(255) NULL,
    [FFLNumber] nvarchar(255) NULL,
    [FFLTitle] nvarchar(255) NULL,
    [FirearmId] int NULL,
    [FirearmKey] int NULL,
    [FirearmsCustomerIndex] nvarchar(255) NULL,
    [FixBackground] nvarchar(255) NULL,
    [form_id] int NULL,
    [Form1_Address] nvarchar(255) NULL,
    [Form1_Alien_Number] nvarchar(255) NULL,
    [Form1_Birth_Place] nvarchar(255) NULL,
    [Form1_Citizenship] int NULL,
    [Form1_City] nvarchar(255) NULL,
    [Form1_DOB] datetime NULL,
    [Form1_Ethnicity] nvarchar(255) NULL,
    [Form1_First_Name] nvarchar(255) NULL,
    [Form1_Height_Feet] nvarchar(255) NULL,
    [Form1_Height_Inches] nvarchar(255) NULL,
    [Form1_Last_Name] nvarchar(255) NULL,
    [Form1_Middle_Name] nvarchar(255) NULL,
    [Form1_Other_Citizenship] nvarchar(255) NULL,
    [Form1_Other_ID] int NULL,
    [Form1_Question_a] nvarchar(255) NULL,
    [Form1_Question_b] nvarchar(255) NULL,
    [Form1_Question_c] nvarchar(255) NULL,
    [Form1_Question_d] nvarchar(255) NULL,
    [Form1_Question_e] nvarchar(255) NULL,
    [Form1_Question_f] nvarchar(255) NULL,
    [Form1_Question_g] nvarchar(255) NULL,
    [Form1_Question_h] nvarchar(255) NULL,
    [Form1_Question_i] nvarchar(255) NULL,
    [Form1_Race_American_Indian] nvarchar(255) NULL,
    [Form1_Race_Asian] nvarchar(255) NULL,
    [Form1_Race_Black] nvarchar(255) NULL,
    [Form1_Race_White] nvarchar(255) NULL,
    [Form1_Sex] nvarchar(255) NULL,
    [Form1_SSN] nvarchar(255) NULL,
    [Form1_State] nvarchar(255) NULL,
    [Form1_Suffix] nvarchar(255) NULL,
    [Form1_UPIN] nvarchar(255) NULL,
    [Form1_Weight] nvarchar(255) NULL,
    [Form1_Zip] nvarchar(255) NULL,
    [form4473Finalized] int NULL,
    [form4473FirearmCount] nvarchar(255) NULL,
    [form4473FirstName] nvarchar(255) NULL,
    [form4473SaleCompleted] int NULL,
    [form4473SaleIdVerified] int NULL,
    [form4473SaleSigned] int NULL,
    [form4473Signed] int NULL,
    [form4473SignedDate] datetime NULL,
    [FormDate] datetime NULL,
    [FormID] int NULL,
    [GivenName] nvarchar(255) NULL,
    [Handgun_Multiple_Sale] nvarchar(255) NULL,
    [Height_feet] nvarchar(255) NULL,
    [Height_inches] nvarchar(255) NULL,
    [HeightFeet] nvarchar(255) NULL,
    [HeightInches] nvarchar(255) NULL,
    [Id_Drivers_License] nvarchar(255) NULL,
    [Id_Expiration] datetime NULL,
    [Id_In_Person] nvarchar(255) NULL,
    [Id_Issuing_Authority] nvarchar(255) NULL,
    [Id_Other] nvarchar(255) NULL,
    [Id_Other_Type] nvarchar(255) NULL,
    [IdentificationType] nvarchar(255) NULL,
    [il4late] int NULL,
    [il7late] int NULL,
    [ilaterecord4] int NULL,
    [ile4] nvarchar(255) NULL,
    [ile4ts] nvarchar(255) NULL,
    [ilerecert] nvarchar(255) NULL,
    [ilerecertts] nvarchar(255) NULL,
    [IsCorrectedFromBatchOnly] bit NULL,
    [IsHandgun] bit NULL,
    [IsLongGun] bit NULL,
    [IsOtherFirearm] bit NULL,
    [IsSplit] int NULL,
    [IssueDate] datetime NULL,
    [ItemID] int NULL,
    [LastEdited] datetime NULL,
    [LastUpdateDate] datetime NULL,
    [LicenseNumber] nvarchar(255) NULL,
    [ManufacturerTypeOther] nvarchar(255) NULL,
    [Middle] nvarchar(255) NULL,
    [middleName] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [NameOfCounty] nvarchar(255) NULL,
    [nameSuffix] nvarchar(255) NULL,
    [Nfa_Exempt] int NULL,
    [Nfa_Notified] nvarchar(255) NULL,
    [Nics_Agency] nvarchar(255) NULL,
    [Nics_Cancelled] nvarchar(255) NULL,
    [Nics_Contact_Date] datetime NULL,
    [Nics_Date] datetime NULL,
    [Nics_Delayed] nvarchar(255) NULL,
    [Nics_Delayed_Date] datetime NULL,
    [Nics_Denied] nvarchar(255) NULL,
    [Nics_Later_Cancelled] nvarchar(255) NULL,
    [Nics_Later_Cancelled_Date] datetime NULL,
    [Nics_Later_Denied] nvarchar(255) NULL,
    [Nics_Later_Denied_Date] datetime NULL,
    [Nics_Later_Proceed] int NULL,
    [Nics_Later_Proceed_Date] datetime NULL,
    [Nics_No_Resolution] int NULL,
    [Nics_Overturned] nvarchar(255) NULL,
    [Nics_Overturned_Date] datetime NULL,
    [Nics_Proceed] int NULL,
    [NICS_Response] nvarchar(255) NULL,
    [Nics_Response_Number] nvarchar(255) NULL,
    [nics_status] int NULL,
    [Nics_Transaction_Number] nvarchar(255) NULL,
    [Not_Hispanic] nvarchar(255) NULL,
    [Note] nvarchar(max) NULL,
    [Notes] nvarchar(max) NULL,
    [Number] nvarchar(255) NULL,
    [NUMBER_OF_PISTOLS_PURCHASED] int NULL,
    [NUMBER_OF_RIFLES_PURCHASED] int NULL,
    [NUMBER_OF_SHOTGUNS_PURCHASED] int NULL,
    [Other_Citizenship] nvarchar(255) NULL,
    [OtherFirearm] int NULL,
    [Pacific_Islander] nvarchar(255) NULL,
    [Pawn_Details] nvarchar(255) NULL,
    [Pawn_Redemption] nvarchar(255) NULL,
    [Permit_Exempt] int NULL,
    [Permit_Expiration_Date] datetime NULL,
    [Permit_Issue_Date] datetime NULL,
    [Permit_Issuing_State] nvarchar(255) NULL,
    [Permit_Type] nvarchar(255) NULL,
    [PermitDate] datetime NULL,
    [PermitExemption] int NULL,
    [PermitInformation] nvarchar(255) NULL,
    [PermitIssueDate] datetime NULL,
    [PermitNumber] nvarchar(255) NULL,
    [PermitType] nvarchar(255) NULL,
    [Phone] nvarchar(255) NULL,
    [PhotoIDNo] nvarchar(255) NULL,
    [Position] nvarchar(255) NULL,
    [PosSignature] int NULL,
    [Private_Party_Transfer] nvarchar(255) NULL,
    [ProviderID] int NULL,
    [purchase_date] datetime NULL,
    [PurchaseDate] nvarchar(255) NULL,
    [PurchaserSignature] int NULL,
    [Question_11a] nvarchar(255) NULL,
    [Question_11b] nvarchar(255) NULL,
    [Question_11c] nvarchar(255) NULL,
    [Question_11d] nvarchar(255) NULL,
    [Question_11e] nvarchar(255) NULL,
    [Question_11f] nvarchar(255) NULL,
    [Question_11g] nvarchar(255) NULL,
    [Question_11h] nvarchar(255) NULL,
    [Question_21a] nvarchar(255) NULL,
    [Question_21b] nvarchar(255) NULL,
    [Question_21c] nvarchar(255) NULL,
    [Question_21d] nvarchar(255) NULL,
    [Question_21e] nvarchar(255) NULL,
    [Question_21f] nvarchar(255) NULL,
    [Question_21g] nvarchar(255) NULL,
    [Question_21h] nvarchar(255) NULL,
    [Question_21i] nvarchar(255) NULL,
    [Question_21j] nvarchar(255) NULL,
    [Question_21k] nvarchar(255) NULL,
    [Question11A] int NULL,
    [Question11B] int NULL,
    [Question11C] int NULL,
    [Question11D] int NULL,
    [Question11E] int NULL,
    [Question11F] int NULL,
    [Question11G] int NULL,
    [Question11H] int NULL,
    [Question11I] int NULL,
    [Question11J] int NULL,
    [Question11K] int NULL,
    [Question11L] int NULL,
    [Question24] int NULL,
    [QuestionA] nvarchar(255) NULL,
    [QuestionB] nvarchar(255) NULL,
    [QuestionC] nvarchar(255) NULL,
    [QuestionD] nvarchar(255) NULL,
    [QuestionE] nvarchar(255) NULL,
    [QuestionF] nvarchar(255) NULL,
    [QuestionG] nvarchar(255) NULL,
    [QuestionH] nvarchar(255) NULL,
    [QuestionI] nvarchar(255) NULL,
    [QuestionJ] nvarchar(255) NULL,
    [QuestionK] int NULL,
    [Race] nvarchar(255) NULL,
    [Race_American_Indian] nvarchar(255) NULL,
    [Race_Asian] nvarchar(255) NULL,
    [Race_Black] nvarchar(255) NULL,
    [Race_Pacific_Islander] nvarchar(255) NULL,
    [Recertification_Date] datetime NULL,
    [Recertification_Signature] nvarchar(255) NULL,
    [Recertified] int NULL,
    [Residence_Address] nvarchar(255) NULL,
    [Residence_Code] nvarchar(255) NULL,
    [Residence_County] nvarchar(255) NULL,
    [ResidenceStreetAddress] nvarchar(255) NULL,
    [ResidenceYears] nvarchar(255) NULL,
    [Rifle_Multiple_Sale] nvarchar(255) NULL,
    [SaleID] int NULL,
    [Seller_Signature] nvarchar(255) NULL,
    [Seller_Signed] int NULL,
    [SellerAddress] nvarchar(255) NULL,
    [SellerCompanyName] nvarchar(255) NULL,
    [SellerInfo] nvarchar(255) NULL,
    [SequenceNumber] nvarchar(255) NULL,
    [serialNumber] nvarchar(255) NULL,
    [SevenDayRuleStatus] int NULL,
    [Sex] nvarchar(255) NULL,
    [Signed_Date] datetime NULL,
    [Social_Security_Number] nvarchar(255) NULL,
    [State_Transaction_Number] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [StockNumber] nvarchar(255) NULL,
    [Store_Name] nvarchar(255) NULL,
    [Supplemental_Documentation] nvarchar(255) NULL,
    [TOTAL_COST] nvarchar(255) NULL,
    [Total_Firearms] nvarchar(255) NULL,
    [Trans_Date] datetime NULL,
    [Trans_Employee] nvarchar(255) NULL,
    [Trans_Number] nvarchar(255) NULL,
    [Transaction_Number] nvarchar(255) NULL,
    [TransactionNumber] nvarchar(255) NULL,
    [TransactionType] int NULL,
    [TransferDate] datetime NULL,
    [transferee_first_name] nvarchar(255) NULL,
    [transferee_last_name] nvarchar(255) NULL,
    [transferee_middle_name] nvarchar(255) NULL,
    [transferee_suffix] nvarchar(255) NULL,
    [TransfereeName] nvarchar(255) NULL,
    [TransferID] int NULL,
    [transferor_name] nvarchar(255) NULL,
    [transferor_sig_string] nvarchar(255) NULL,
    [transferorsigtimestamp] nvarchar(255) NULL,
    [TransferState] nvarchar(255) NULL,
    [TransferType] int NULL,
    [Type] int NULL,
    [TypeOfTransfer] int NULL,
    [Weight_lbs] nvarchar(255) NULL,
    [WhenTransfered] nvarchar(255) NULL,
    [Zip] nvarchar(255) NULL,
    [Zip_Code] nvarchar(255) NULL,
    [Zip_Plus4] nvarchar(255) NULL,
    [CEI_Name] nvarchar(255) NULL,
    [CEI_CEO_Name] nvarchar(255) NULL,
    [CEI_Address] nvarchar(255) NULL,
    [CEI_City] nvarchar(255) NULL,
    [CEI_State] nvarchar(255) NULL,
    [CEI_Zip_Code] nvarchar(255) NULL,
    [DL_State_Code] nvarchar(255) NULL,
    [DL_Number] nvarchar(255) NULL,
    [Buyer_Id] nvarchar(255) NULL,
    [DL_Exp_Date] datetime NULL,
    [Identification_issuing_authority] nvarchar(255) NULL,
    [Identification_type_of_identification] nvarchar(255) NULL,
    [Identification_number_on_identification] nvarchar(255) NULL,
    [Identification_expiration_date_of_identification_month] nvarchar(255) NULL,
    [Identification_expiration_date_of_identification_day] nvarchar(255) NULL,
    [Identification_expiration_date_of_identification_year] nvarchar(255) NULL,
    [All_aliens_types_of_document] nvarchar(255) NULL,
    [Question22] nvarchar(255) NULL,
    [No_nics_check] nvarchar(255) NULL,
    [Issuing_state_and_permit_type] nvarchar(255) NULL,
    [Date_of_issuance] nvarchar(255) NULL,
    [Expiration_date] nvarchar(255) NULL,
    [Total_number_of_firearms] nvarchar(255) NULL,
    [Multiple_sale_yes] nvarchar(255) NULL,
    [Multiple_sale_no] nvarchar(255) NULL,
    [For_use_by_ffl] nvarchar(255) NULL,
    [linenumbers] nvarchar(255) NULL,
    [Trade_corporate_name_and_address_of_transferor] nvarchar(255) NULL,
    [Question32] nvarchar(255) NULL,
    [Federal_firearms_license_number] nvarchar(255) NULL,
    [Transferors_sellers_name] nvarchar(255) NULL,
    [Transferors_sellers_title] nvarchar(255) NULL,
    [Type_of_firearm_handgun] nvarchar(255) NULL,
    [Type_of_firearm_long_gun] nvarchar(255) NULL,
    [Type_of_firearm_other_firearm] nvarchar(255) NULL,
    [Name_of_event] nvarchar(255) NULL,
    [City_state] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[F_T4473] (
    [ckey] int NULL,
    [EntryTypeKey] int NULL,
    [ID_Key] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[F_T4473_Multiple] (
    [IFL_Key] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[F_T4473b] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[F_Type] (
    [TypeID] int NULL
);
GO

CREATE TABLE dbo.[ffl_backup_file] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [backup_file] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[ffl_firearm_consignments] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [acquire_date] datetime NULL,
    [acquire_name] nvarchar(255) NULL,
    [disposition_date] datetime NULL,
    [firearm_id] int NULL
);
GO

CREATE TABLE dbo.[ffl_firearm_images] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [firearm_id] int NULL,
    [image] varbinary(max) NULL,
    [type] int NULL
);
GO

-- Deletes one firearm picture (ImageUC's Delete: DBConnect.Delete_Image).
CREATE PROCEDURE dbo.[proc_images_delete]
    @image_id int
AS
BEGIN
    DELETE FROM dbo.[ffl_firearm_images] WHERE [id] = @image_id;
END
GO

CREATE TABLE dbo.[FFL_Image] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fflimage_type] int NULL,
    [firearm_id] int NULL,
    [type] int NULL,
    [image] varbinary(max) NULL
);
GO

CREATE TABLE dbo.[FFL_List] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Lic_Regn] nvarchar(255) NULL,
    [Lic_Dist] nvarchar(255) NULL,
    [Lic_Cnty] nvarchar(255) NULL,
    [Lic_Type] nvarchar(255) NULL,
    [Lic_Xprdte] nvarchar(255) NULL,
    [Lic_Seqn] nvarchar(255) NULL,
    [License_Name] nvarchar(255) NULL,
    [Business_Name] nvarchar(255) NULL,
    [Premise_Street] nvarchar(255) NULL,
    [Premise_City] nvarchar(255) NULL,
    [Premise_State] nvarchar(255) NULL,
    [Premise_Zip_Code] nvarchar(255) NULL,
    [Mail_Street] nvarchar(255) NULL,
    [Mail_City] nvarchar(255) NULL,
    [Mail_State] nvarchar(255) NULL,
    [Mail_Zip_Code] nvarchar(255) NULL,
    [Voice_Phone] nvarchar(255) NULL,
    [Fax] nvarchar(255) NULL,
    [Hours] nvarchar(255) NULL,
    [Long] nvarchar(255) NULL,
    [Hand] nvarchar(255) NULL,
    [NICS] nvarchar(255) NULL,
    [Other] nvarchar(255) NULL,
    [Latitude] nvarchar(255) NULL,
    [Longitude] nvarchar(255) NULL,
    [Customer] int NULL,
    [Expires] nvarchar(255) NULL,
    [Web] nvarchar(255) NULL,
    [Last_Updated] datetime NULL
);
GO

CREATE TABLE dbo.[ffl_machine_settings] (
    [machine_id] nvarchar(255) NULL,
    [setting] nvarchar(255) NULL,
    [setting_value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[FFL_Number_To_Customer] (
    [ACCT_CODE_1] nvarchar(255) NULL,
    [ACCT_CODE_2] nvarchar(255) NULL,
    [ACCT_CODE_3] nvarchar(255) NULL,
    [ACCT_CODE_4] nvarchar(255) NULL,
    [ACCT_CODE_5] nvarchar(255) NULL,
    [ACCT_CODE_6] nvarchar(255) NULL,
    [Addr_Code] nvarchar(255) NULL,
    [Addr_Code2] nvarchar(255) NULL,
    [Addr_Comment] nvarchar(max) NULL,
    [Addr_Comment2] nvarchar(max) NULL,
    [FFL_Number] nvarchar(255) NULL,
    [Vendor_City] nvarchar(255) NULL,
    [Vendor_Name] nvarchar(255) NULL,
    [Vendor_State] nvarchar(255) NULL,
    [Vendor_Street_1] nvarchar(255) NULL,
    [Vendor_Zip] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ffl_permissions] (
    [module_id] int NULL,
    [user_id] int NULL
);
GO

CREATE TABLE dbo.[ffl_settings] (
    [name] nvarchar(255) NULL,
    [value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ffl_zip_codes] (
    [city] nvarchar(255) NULL,
    [county] nvarchar(255) NULL,
    [state] nvarchar(255) NULL,
    [zip_code] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[FFLData] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[FFLParent] (
    [DlrCount] int NULL,
    [DlrCustID] int NULL
);
GO

CREATE TABLE dbo.[Firearm] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [disposition_date] datetime NULL,
    [disposition_type] int NULL,
    [AcquireCity] nvarchar(255) NULL,
    [AcquireDate] datetime NULL,
    [AcquireFFL] nvarchar(255) NULL,
    [AcquireName] nvarchar(255) NULL,
    [AcquireState] nvarchar(255) NULL,
    [AcquireStreet1] nvarchar(255) NULL,
    [AcquireStreet2] nvarchar(255) NULL,
    [AcquireType] nvarchar(255) NULL,
    [AcquireZip] nvarchar(255) NULL,
    [DealerName] nvarchar(255) NULL,
    [DealerNumber] nvarchar(255) NULL,
    [DT_ExpressReceived] datetime NULL,
    [DT_ExpressShipped] datetime NULL,
    [DT_NICStatus] nvarchar(255) NULL,
    [FirearmStatus] nvarchar(255) NULL,
    [last_checkin] datetime NULL,
    [license_key] nvarchar(255) NULL,
    [MAC] nvarchar(255) NULL,
    [MultipleFlag] bit NULL,
    [NICCheck] nvarchar(255) NULL,
    [NICStatus] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [TempFirearmsID] int NULL
);
GO

-- Column order follows DBConnect.Insert_FirearmExtended, which inserts without a column list.
CREATE TABLE dbo.[FirearmExtended] (
    [firearmid] int NULL,
    [vendorid] int NULL,
    [acqUserID] int NULL,
    [RefNo] nvarchar(255) NULL,
    [AcquireDate] datetime NULL
);
GO

CREATE TABLE dbo.[firearms] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [bbl_len] nvarchar(255) NULL,
    [bound] bit NULL,
    [caliber] nvarchar(255) NULL,
    [condition] nvarchar(255) NULL,
    [finish] nvarchar(255) NULL,
    [Forms] nvarchar(255) NULL,
    [imageTypes] nvarchar(255) NULL,
    [img] varbinary(max) NULL,
    [insertDt] datetime NULL,
    [LastTransaction] nvarchar(255) NULL,
    [make] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [numberOfShots] nvarchar(255) NULL,
    [parameters] nvarchar(255) NULL,
    [Price] nvarchar(255) NULL,
    [serial] nvarchar(255) NULL,
    [source] nvarchar(255) NULL,
    [twist] nvarchar(255) NULL,
    [type] nvarchar(255) NULL,
    [updateDt] datetime NULL,
    [wt] nvarchar(255) NULL,
    [ACQUIRED_FROM] nvarchar(255) NULL,
    [BB_Date] datetime NULL,
    [BoughtWhere] nvarchar(255) NULL,
    [BoundBookNo] nvarchar(255) NULL,
    [CustomerId] int NULL,
    [DateDestroyed] datetime NULL,
    [DateReturnMailed] datetime NULL,
    [DateSerialRefused] nvarchar(255) NULL,
    [Disposition] nvarchar(255) NULL,
    [EllaVanNo] nvarchar(255) NULL,
    [FeeType] nvarchar(255) NULL,
    [FinCustID] int NULL,
    [FirearmID] int NULL,
    [FormType] nvarchar(255) NULL,
    [HoldForRefund] nvarchar(255) NULL,
    [Manufacturer] nvarchar(255) NULL,
    [Note] nvarchar(max) NULL,
    [NoteColor] nvarchar(max) NULL,
    [NoteType] nvarchar(max) NULL,
    [OrderId] int NULL,
    [OrderNum] nvarchar(255) NULL,
    [OutDate] datetime NULL,
    [OutNo] nvarchar(255) NULL,
    [OutTo] nvarchar(255) NULL,
    [OutType] nvarchar(255) NULL,
    [PawnDate] datetime NULL,
    [Pawned] nvarchar(255) NULL,
    [PawnLoan] nvarchar(255) NULL,
    [QuickBooksExport] nvarchar(255) NULL,
    [QuickBooksID] int NULL,
    [QuickBooks_Acq_TxnID] int NULL,
    [QuickBooks_Disp_TxnID] int NULL,
    [ReturnAmt] nvarchar(255) NULL,
    [ReturnDate] datetime NULL,
    [Returned] nvarchar(255) NULL,
    [RSN] nvarchar(255) NULL,
    [SaleAmt] nvarchar(255) NULL,
    [SaleDate] datetime NULL,
    [SoldDate] datetime NULL,
    [SoldTo] nvarchar(255) NULL,
    [StockDate] datetime NULL,
    [StockNo] nvarchar(255) NULL,
    [importer] nvarchar(255) NULL,
    [coo] nvarchar(255) NULL,
    [serialnumber] nvarchar(255) NULL,
    [firearmtype] nvarchar(255) NULL,
    [calibergauge] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [sku] nvarchar(255) NULL,
    [acquiredate] datetime NULL,
    [acquirename] nvarchar(255) NULL,
    [acquirestreet1] nvarchar(255) NULL,
    [acquirestreet2] nvarchar(255) NULL,
    [acquirecity] nvarchar(255) NULL,
    [acquirestate] nvarchar(255) NULL,
    [acquirezip] nvarchar(255) NULL,
    [acquireffl] nvarchar(255) NULL,
    [acquiretype] nvarchar(255) NULL,
    [dispositiondate] datetime NULL,
    [dispositionname] nvarchar(255) NULL,
    [dispositionstreet1] nvarchar(255) NULL,
    [dispositionstreet2] nvarchar(255) NULL,
    [dispositioncity] nvarchar(255) NULL,
    [dispositionstate] nvarchar(255) NULL,
    [dispositionzip] nvarchar(255) NULL,
    [dispositionnumber] nvarchar(255) NULL,
    [dispositionffl] nvarchar(255) NULL,
    [dispositiontype] nvarchar(255) NULL,
    [tempid] int NULL,
    [parent_id] int NULL,
    [multiple] nvarchar(255) NULL,
    [voided] nvarchar(255) NULL,
    [event_id] int NULL,
    [user_id] int NULL,
    [deleted] int NULL,
    [dros] nvarchar(255) NULL,
    [nfa_form_id] int NULL,
    [cflc] nvarchar(255) NULL,
    [last_inventory] datetime NULL,
    [barrellength] nvarchar(255) NULL,
    [ppnumber] nvarchar(255) NULL,
    [sellerdob] datetime NULL,
    [void] nvarchar(1) NULL,
    [Export_In_Id] int NULL,
    [form2] bit NULL
);
GO

-- A firearm's history entries (EditFirearmForm fills DBConnect.CreateTable's new entry: the user, the action, the
-- date, the note and the firearm).
CREATE TABLE dbo.[firearms_history] (
    [acquire_ellavan_id] int NULL,
    [action] nvarchar(255) NULL,
    [created_date] datetime NULL,
    [user_id] int NULL,
    [note] nvarchar(max) NULL
);
GO

-- The NFA firearm record: its maker and lengths as CreatePDF.createForm4 reads them (Firearms_NFA_Model), by id or FirearmID.
CREATE TABLE dbo.[firearms_nfa] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Customer_ID] int NULL,
    [FirearmID] int NULL,
    [Maker_Name] nvarchar(255) NULL,
    [Maker_Trade_Name] nvarchar(255) NULL,
    [Man_Street1] nvarchar(255) NULL,
    [Man_City] nvarchar(255) NULL,
    [Man_State] nvarchar(255) NULL,
    [Barrel] nvarchar(255) NULL,
    [Overall] nvarchar(255) NULL,
    [Additional] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[Firearms_NFA_Vendors] (
    [Customer_ID] int NULL,
    [SKU] nvarchar(255) NULL,
    [Structure] nvarchar(255) NULL,
    [TIN] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[FirearmsDispositionRecord] (
    [FFLNumber] nvarchar(255) NULL,
    [updateon] datetime NULL
);
GO

CREATE TABLE dbo.[firearmtable] (
    [fid] int NULL,
    [serialnumber] nvarchar(255) NULL,
    [trade_id] int NULL,
    [typeid] int NULL
);
GO

CREATE TABLE dbo.[FirearmType] (
    [firearmType] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[fn_table] (
    [ftp_host] nvarchar(255) NULL,
    [ftp_save_path] nvarchar(255) NULL,
    [ifl_number] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Form4473] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AmendmentFormID] int NULL,
    [buyerName] nvarchar(255) NULL,
    [closedForm] bit NULL,
    [dateSold] nvarchar(255) NULL,
    [form4473] nvarchar(255) NULL,
    [handgun] bit NULL,
    [longGun] bit NULL,
    [report4473] nvarchar(255) NULL,
    [showSeller] bit NULL
);
GO

CREATE TABLE dbo.[Forms_NFA] (
    [ach_variance] nvarchar(255) NULL,
    [address_id] int NULL,
    [amount] nvarchar(255) NULL,
    [attachment_1] nvarchar(255) NULL,
    [caliber] nvarchar(255) NULL,
    [city] nvarchar(255) NULL,
    [company] nvarchar(255) NULL,
    [Customer_ID] int NULL,
    [date_completed] datetime NULL,
    [date_postage] datetime NULL,
    [date_submitted] datetime NULL,
    [demo] nvarchar(255) NULL,
    [FirearmID] int NULL,
    [formid] int NULL,
    [inperson] nvarchar(255) NULL,
    [make] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [postal_code] nvarchar(255) NULL,
    [receiver_name] nvarchar(255) NULL,
    [selling] nvarchar(255) NULL,
    [serial_number] nvarchar(255) NULL,
    [state] nvarchar(255) NULL,
    [status] nvarchar(255) NULL,
    [street1] nvarchar(255) NULL,
    [street2] nvarchar(255) NULL,
    [trust] nvarchar(255) NULL,
    [trust_name] nvarchar(255) NULL,
    [type] nvarchar(255) NULL,
    [underscored] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Forms_NFA_Attachments] (
    [background_approval_from_agent_file] nvarchar(255) NULL,
    [dd105_print_out_for_transfers_file] nvarchar(255) NULL,
    [Form_nfaID] int NULL,
    [tax_transfer_stamp_file] nvarchar(255) NULL,
    [trust_corp_certificate_file] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[FourSeventy3] (
    [18_Type_of_firearm_handgun] nvarchar(255) NULL,
    [18_Type_of_firearm_long_gun] nvarchar(255) NULL,
    [18_Type_of_firearm_other_firearm] nvarchar(255) NULL,
    [19_City_state] nvarchar(255) NULL,
    [19_Event_id] int NULL,
    [19_Name_of_event] nvarchar(255) NULL,
    [20a_Identification_expiration_date_of_identification_day] datetime NULL,
    [20a_Identification_expiration_date_of_identification_month] datetime NULL,
    [20a_Identification_expiration_date_of_identification_year] datetime NULL,
    [20a_Identification_issuing_authority] nvarchar(255) NULL,
    [20a_Identification_number_on_identification] nvarchar(255) NULL,
    [20a_Identification_type_of_identification] nvarchar(255) NULL,
    [20b_Alternate_documentation] nvarchar(255) NULL,
    [20c_All_aliens_types_of_document] nvarchar(255) NULL,
    [22] nvarchar(255) NULL,
    [23_Date_of_issuance] datetime NULL,
    [23_Expiration_date] datetime NULL,
    [23_Issuing_state_and_permit_type] nvarchar(255) NULL,
    [23_No_nics_check] nvarchar(255) NULL,
    [23_Permit_number] nvarchar(255) NULL,
    [30a_Total_number_of_firearms] nvarchar(255) NULL,
    [30b_no] int NULL,
    [30b_yes] nvarchar(255) NULL,
    [30c_For_use_by_ffl] nvarchar(255) NULL,
    [31_Trade_corporate_name_and_address_of_transferor] nvarchar(255) NULL,
    [32_Federal_firearms_license_number] nvarchar(255) NULL,
    [33_Transferors_sellers_name] nvarchar(255) NULL,
    [35_Transferors_sellers_title] nvarchar(255) NULL,
    [LastID] int NULL,
    [_4473_UpdatedByUserID] int NULL
);
GO

CREATE TABLE dbo.[gun] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [datescrapped] nvarchar(255) NULL,
    [qty_onhand] nvarchar(255) NULL,
    [scrapped] bit NULL,
    [status_id] int NULL,
    [user_id] int NULL
);
GO

CREATE TABLE dbo.[guns] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[Handguns] (
    [handgunid] int NULL,
    [IsApproved] bit NULL
);
GO

CREATE TABLE dbo.[Id_Type] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idtype] nvarchar(255) NULL,
    [iddescription] nvarchar(max) NULL,
    [requiresnics] nvarchar(255) NULL,
    [tabsort] int NULL,
    [hasexpiration] nvarchar(255) NULL,
    [nics_id] int NULL
);
GO

CREATE TABLE dbo.[identificationtype] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idtype] nvarchar(255) NULL,
    [iddescription] nvarchar(max) NULL,
    [requiresnics] nvarchar(255) NULL,
    [tabsort] int NULL,
    [hasexpiration] nvarchar(255) NULL,
    [nics_id] int NULL,
    -- Y or N: whether a state or a country issues it (IDTypeDialog, DBConnect.updateFreeTextValues).
    [stateissued] nvarchar(1) NULL,
    [countryissued] nvarchar(1) NULL
);
GO

CREATE TABLE dbo.[Importers] (
    [manufacturer] nvarchar(255) NULL,
    [sku] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Inventory4473] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Form4473_ID] int NULL,
    [InventoryID] int NULL,
    [SerialNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[labelinvent] (
    [gscode] nvarchar(255) NULL,
    [header_id] int NULL,
    [image] varbinary(max) NULL,
    [item_output_id] int NULL,
    [shortdetails] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lib_countries] (
    [long_country] nvarchar(255) NULL,
    [short_country] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lib_states] (
    [long_state] nvarchar(255) NULL,
    [short_state] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[LicenseInfo_IN] (
    [bname] nvarchar(255) NULL,
    [Business] nvarchar(255) NULL,
    [Lic Seq] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lkup_firearmtypes] (
    [firearmtype] nvarchar(255) NULL,
    [idFirearmType] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lkup_manufacturers] (
    [idManufacturer] nvarchar(255) NULL,
    [manu] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lkup_manufacturers_models] (
    [idModel] nvarchar(255) NULL,
    [model] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[lookupData] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColumnName] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[machinesetting] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [machine_id] nvarchar(255) NULL,
    [setting] nvarchar(255) NULL,
    [setting_value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ManModelsFirearms] (
    [manufacturer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [modelPin] nvarchar(255) NULL
);
GO

-- The suppliers the Vendors window (Vendors/VendorEditForm) lists and loads (DBConnect.GetVendorInfo): the grid
-- reads the id first and the name second; VendorID is the id, by which VendorDB reads the on-hold flag.
CREATE TABLE dbo.[Manufacturers] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [VendorName] nvarchar(255) NULL,
    [VendorEmail] nvarchar(255) NULL,
    [VendorAddr1] nvarchar(255) NULL,
    [VendorAddr2] nvarchar(255) NULL,
    [VendorCity] nvarchar(255) NULL,
    [Category] nvarchar(255) NULL,
    [AcctNo] nvarchar(255) NULL,
    [VendorDiaNum] nvarchar(255) NULL,
    [VendorZIP] nvarchar(255) NULL,
    [DiaExpDate] datetime NULL,
    [ModDate] datetime NULL,
    [VendorID] AS ([id]),
    [SchedType] nvarchar(255) NULL,
    [OnHold] bit NULL,
    [Active] bit NULL
);
GO

CREATE TABLE dbo.[MilitaryBase] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [PCS_Base] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[ModelDesc] (
    [manufacturer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [modelDesc] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[months] (
    [id] int NOT NULL PRIMARY KEY
);
GO

-- Column order follows DBConnect.InsertNewFirearm, which inserts without a column list.
CREATE TABLE dbo.[newFirearmInfo] (
    [manufacturer] nvarchar(255) NULL,
    [importer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [serialnumber] nvarchar(255) NULL,
    [firearmtype] nvarchar(255) NULL,
    [calibergauge] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [sku] nvarchar(255) NULL,
    [acquiredate] nvarchar(255) NULL,
    [acquirename] nvarchar(255) NULL,
    [acquirestreet1] nvarchar(255) NULL,
    [acquirestreet2] nvarchar(255) NULL,
    [acquirecity] nvarchar(255) NULL,
    [acquirestate] nvarchar(255) NULL,
    [acquirezip] nvarchar(255) NULL,
    [acquireffl] nvarchar(255) NULL,
    [acquiretype] nvarchar(255) NULL,
    [tempacquireid] int NULL
);
GO

CREATE TABLE dbo.[NFA_Disposal] (
    [disposal_date] datetime NULL,
    [NFA_B_assign] nvarchar(255) NULL,
    [NFA_B_E_used] nvarchar(255) NULL,
    [NFA_M_used] nvarchar(255) NULL
);
GO

-- The acquisition windows' form records (AcquireManUC: DataAccess.Save of an NFA_Forms_Model).
CREATE TABLE dbo.[NFA_Forms] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Form_Type] int NULL,
    [Transferee] nvarchar(255) NULL,
    [Date_Created] datetime NULL,
    [Date_Completed] datetime NULL,
    [Form_Name] nvarchar(255) NULL,
    [Form_Path] nvarchar(255) NULL,
    [Status] int NULL,
    [F4473_Id] int NULL,
    [Firearm_Ids] nvarchar(max) NULL,
    [Vendor_Id] int NULL,
    [FormNumber] int NULL,
    [Form_Display] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[NFA_Form_Status] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [complete_date] datetime NULL,
    [F4473_id] int NULL,
    [status] int NULL
);
GO

CREATE TABLE dbo.[NICCheckLog] (
    [TransferID] int NULL,
    [Updated] datetime NULL
);
GO

-- Column order follows DBConnect's INSERT INTO ONLINE_USERS VALUES(@ID, @TIME).
CREATE TABLE dbo.[ONLINE_USERS] (
    [MachineID] nvarchar(255) NULL,
    [TIMESTAMP] datetime NULL
);
GO

CREATE TABLE dbo.[PHOTOS] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[Picking_Order] (
    [Amount_Ordered] nvarchar(255) NULL,
    [Amount_Picked] nvarchar(255) NULL,
    [Are_You_Done] nvarchar(255) NULL,
    [WSID] int NULL
);
GO

CREATE TABLE dbo.[qb_api_diagnostic] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KEY_COLUMN] nvarchar(255) NULL,
    [Permission] nvarchar(255) NULL,
    [FIRST_TARGET_COLUMN] nvarchar(255) NULL,
    [SECOND_TARGET_COLUMN] nvarchar(255) NULL
);
GO

-- The QuickBooks options' service list (QBOptionsUC): each row's no-change flag, written back by its MainData
-- key (DataAccess.SaveRow).
CREATE TABLE dbo.[lupLastService] (
    [MainData] nvarchar(255) NULL,
    [chknochange] int NULL
);
GO

CREATE TABLE dbo.[QBClass] (
    [RecordType] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[QBCustomersxRef] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [customer] nvarchar(255) NULL,
    [qbcustomer_id] nvarchar(255) NULL,
    [telvoliocustomer] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[QBItemsxRef] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [qbitem] nvarchar(255) NULL,
    [qbitem_id] nvarchar(255) NULL,
    [sku] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[QBSettings] (
    [displayname] nvarchar(255) NULL,
    [document] varbinary(max) NULL,
    [xml_name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[QBVendorsxRef] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [qbvendorname] nvarchar(255) NULL,
    [qbvendor_id] nvarchar(255) NULL,
    [vendor_id] int NULL
);
GO

CREATE TABLE dbo.[QuickBooks_Key] (
    [P1] nvarchar(255) NULL,
    [P5] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[randomvalues] (
    [randomvalue] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[remote_backup_MAC] (
    [last_checkin] datetime NULL,
    [license_key] nvarchar(255) NULL,
    [Mac] nvarchar(255) NULL
);
GO

-- for DataAccess.SaveResponsiblePerson (the Form 4 responsible persons, Responsible_Person_Model)
-- The gunsmith return log the Gunsmith Returns window (Tools/GunsmithReturnRecords) lists, edits
-- (DBConnect.SqlUpdateDataTable on RETURNLOG) and reopens (SENT = 'N' by RV_SERNUM).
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

CREATE TABLE dbo.[Responsible_Person] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [F4473id] int NULL,
    [formnumber] int NULL,
    [First_Name] nvarchar(255) NULL,
    [Middle_Name] nvarchar(255) NULL,
    [Last_Name] nvarchar(255) NULL,
    [Cadence] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [Position] nvarchar(255) NULL,
    [Responsible_Person_Phone] nvarchar(255) NULL,
    [Responsible_Person_SSN] nvarchar(255) NULL,
    [ProviderID] int NULL
);
GO

CREATE TABLE dbo.[SAC_Settings_TBL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TransNumberOverride] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[SelviriaType] (
    [Serialized] nvarchar(255) NULL,
    [Type1] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Setting] (
    [Name] nvarchar(255) NULL,
    [Value] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[settings] (
    [id] int NULL,
    [machine_id] nvarchar(255) NULL,
    [name] nvarchar(255) NULL,
    [section] nvarchar(255) NULL,
    [setting] nvarchar(255) NULL,
    [value] nvarchar(255) NULL,
    [setting_value] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[Signature] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [form_id] int NULL,
    [type] int NULL,
    [image] varbinary(max) NULL
);
GO

CREATE TABLE dbo.[signatures] (
    [signature_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [form_id] int NULL,
    [image] varbinary(max) NULL,
    [type] int NULL
);
GO

CREATE TABLE dbo.[SkuItems] (
    [caliberGauge] nvarchar(255) NULL,
    [manufacturer] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [modelDesc] nvarchar(255) NULL,
    [productInfo] nvarchar(255) NULL,
    [sku] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[SStMap] (
    [Code] nvarchar(255) NULL,
    [Value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[State] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [State_Code] nvarchar(255) NULL,
    [State_Name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Status] (
    [id] int NOT NULL PRIMARY KEY,
    [status] int NULL,
    [complete_date] datetime NULL,
    [effective_date] datetime NULL,
    [firearm_id] int NULL,
    [active] int NULL,
    [reference_no] nvarchar(255) NULL,
    [weapon_category] nvarchar(255) NULL,
    [LastTransferNumber] int NULL,
    [LastUpdatedDate] datetime NULL,
    [codeDescr] nvarchar(max) NULL,
    [Comment] nvarchar(max) NULL,
    [date_sent] datetime NULL,
    [F4473_Status] int NULL,
    [F4473_Status_Date] nvarchar(255) NULL,
    [F4473_Status_Desc] nvarchar(255) NULL,
    [faxSent] int NULL,
    [faxStatusMessage] nvarchar(255) NULL,
    [IsSold] int NULL,
    [ModifiedDate] nvarchar(255) NULL,
    [Notes] nvarchar(max) NULL,
    [response_status] nvarchar(255) NULL,
    [SoldDate] nvarchar(255) NULL,
    [status_date] nvarchar(255) NULL,
    [Status_Description] nvarchar(max) NULL,
    [status_text] nvarchar(255) NULL,
    [status_time] nvarchar(255) NULL,
    [StatusCode] int NULL,
    [StatusDate] datetime NULL,
    [TransactionType] int NULL,
    [TransferNumber] int NULL,
    [Updated] datetime NULL,
    [lastname] nvarchar(255) NULL,
    [firstname] nvarchar(255) NULL,
    [middlename] nvarchar(255) NULL
);
GO

-- Column order follows DBConnect.InsertStatus, which inserts without a column list.
CREATE TABLE dbo.[statusInfo] (
    [ID] int NULL,
    [other] nvarchar(255) NULL,
    [lastname] nvarchar(255) NULL,
    [firstname] nvarchar(255) NULL,
    [middlename] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Store] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [City] nvarchar(255) NULL,
    [FFL] nvarchar(255) NULL,
    [ManBit] nvarchar(255) NULL,
    [solePro] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [StoreID] int NULL,
    [Street1] nvarchar(255) NULL,
    [Street2] nvarchar(255) NULL,
    [TradeName] nvarchar(255) NULL,
    [Zip] nvarchar(255) NULL,
    [Store_Name] nvarchar(255) NULL,
    [Store_Trade_Name] nvarchar(255) NULL,
    [Store_Address] nvarchar(255) NULL,
    [Store_Address_City] nvarchar(255) NULL,
    [Store_Address_State] nvarchar(255) NULL,
    [Store_Address_Zip] nvarchar(255) NULL,
    [Store_Phone] nvarchar(255) NULL,
    [License_Number] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [AppVersion] nvarchar(255) NULL,
    [Country] nvarchar(255) NULL,
    [OSVersion] nvarchar(255) NULL,
    [permitnumber] nvarchar(255) NULL,
    [UserName] nvarchar(255) NULL
);
GO

-- Column order follows DBConnect.InsertStoreInfo, which inserts without a column list.
CREATE TABLE dbo.[storeinfo] (
    [tradename] nvarchar(255) NULL,
    [street1] nvarchar(255) NULL,
    [street2] nvarchar(255) NULL,
    [city] nvarchar(255) NULL,
    [state] nvarchar(255) NULL,
    [zip] nvarchar(255) NULL,
    [phone] nvarchar(255) NULL,
    [fax] nvarchar(255) NULL,
    [ffllicense] nvarchar(255) NULL,
    [pawnbroker] nvarchar(255) NULL,
    [sole] nvarchar(255) NULL,
    [manufacturer] nvarchar(255) NULL,
    [ein] nvarchar(255) NULL,
    [cagc] nvarchar(255) NULL,
    [nextid] int NULL,
    [store_id] int NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[SubscriptionDetail] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[sys_modules] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[systemevent] (
    [event_time] datetime NULL,
    [machine_id] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[TB_AcquisitionDispositionLink] (
    [AcquisitionID] int NULL,
    [FirearmID] int NULL
);
GO

CREATE TABLE dbo.[TB_AcquisitionPhotos] (
    [ImageID] int NULL
);
GO

CREATE TABLE dbo.[TB_Acquisitions] (
    [AcquisitionID] int NULL,
    [AcquisitionSupplementID] int NULL
);
GO

CREATE TABLE dbo.[TB_AcquisitionSupplements] (
    [AcquisitionSupplementID] int NULL,
    [ImageCollectionID] int NULL
);
GO

CREATE TABLE dbo.[tb_Events] (
    [EventDate] datetime NULL,
    [EventDescription] nvarchar(max) NULL
);
GO

CREATE TABLE dbo.[TB_NFAInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [4473ID] int NULL,
    [FormNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[TBL_Background] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nics_check_result] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[TBL_Backgrounds] (
    [BgID] int NULL,
    [Status] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[TBL_Item] (
    [DisNumber] nvarchar(255) NULL,
    [ReleaseDate] datetime NULL
);
GO

CREATE TABLE dbo.[tbl_modules] (
    [module_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [module_button] nvarchar(255) NULL,
    [module_name] nvarchar(255) NULL,
    [module_type] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tbl_permissions] (
    [permission_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [module_id] int NULL,
    [user_id] int NULL
);
GO

CREATE TABLE dbo.[tbl_users] (
    [user_id] int NULL
);
GO

CREATE TABLE dbo.[TBL_Vendor] (
    [VendorID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [curFFLNumber] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tblGunInventory] (
    [Archived] bit NULL,
    [Consignment] bit NULL,
    [create_date] datetime NULL,
    [Deleted] bit NULL,
    [Qty] int NULL
);
GO

CREATE TABLE dbo.[tblLabels] (
    [labelLevel] nvarchar(255) NULL,
    [lange] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tblo_acct_mappings_fflcontactentity] (
    [_acctname] nvarchar(255) NULL,
    [_custid] nvarchar(255) NULL,
    [_Partner] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tblOptions_Drivers] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[tblOptions_Records] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[tblQBOptions] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[tbZip] (
    [city] nvarchar(255) NULL,
    [county] nvarchar(255) NULL,
    [fips] nvarchar(255) NULL,
    [state] nvarchar(255) NULL,
    [zipcode] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[TempAcqSum] (
    [AcqDate] datetime NULL,
    [AcqQty] int NULL,
    [Caliber] nvarchar(255) NULL,
    [LineCtr] int NULL,
    [Make] nvarchar(255) NULL,
    [Manu_Mode] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [SerialNum] nvarchar(255) NULL,
    [SertempId] int NULL,
    [Type] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[tempAcquireInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[tempDetailsInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE dbo.[TempFirearm] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [current4473id] int NULL,
    [Firearm_ID] int NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Manufacturer] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [BarrelLength] nvarchar(255) NULL,
    [Importer] nvarchar(255) NULL,
    [Country] nvarchar(255) NULL,
    [OtherName] nvarchar(255) NULL,
    [ATF_TYPE_NUM_ID] int NULL,
    [ATFFirearmTypeID] int NULL,
    [DateOnBook] datetime NULL,
    [DateReceived] datetime NULL,
    [Export_In_Id] int NULL,
    [finalType] nvarchar(255) NULL,
    [firearm_category] int NULL,
    [FirearmIndex] int NULL,
    [FirearmName] nvarchar(255) NULL,
    [FirearmQuantity] int NULL,
    [FirearmType] nvarchar(255) NULL,
    [NFA_Model] nvarchar(255) NULL,
    [NFA_SerialNumber] nvarchar(255) NULL,
    [NFAKey] int NULL,
    [pf4473Id] int NULL,
    [Quantity] int NULL,
    [ReceivedFrom] nvarchar(255) NULL,
    [RegistrationType] nvarchar(255) NULL,
    [rowIndx] int NULL,
    [Selected] bit NULL,
    [state] nvarchar(255) NULL,
    [TempFirearmKey] int NULL,
    [TempFirearmNumber] int NULL,
    [Transfer_Type] nvarchar(255) NULL,
    [UnknownFirearmAttributes] int NULL,
    [SSN] nvarchar(255) NULL,
    [ErectionDate] datetime NULL,
    [FirearmNumber] int NULL,
    [OnTransferPage] int NULL
);
GO

CREATE TABLE dbo.[TEMPLATES] (
    [FORM] nvarchar(255) NULL,
    [TEMPLATE] varbinary(max) NULL
);
GO

CREATE TABLE dbo.[tempTable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nfaBit] bit NULL,
    [toDelete] bit NULL,
    [toID] int NULL
);
GO

CREATE TABLE dbo.[typeinformation] (
    [barreldesc] nvarchar(255) NULL,
    [barrellength] nvarchar(255) NULL,
    [manuid] nvarchar(255) NULL,
    [pistoltype] nvarchar(255) NULL,
    [typeid] int NULL,
    [typenumberid] int NULL
);
GO

CREATE TABLE dbo.[user_settings] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [user_id] int NULL,
    [setting] nvarchar(255) NULL,
    [setting_value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[users] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FName] nvarchar(255) NULL,
    [LName] nvarchar(255) NULL,
    [userid] int NULL,
    [UserName] nvarchar(255) NULL,
    [admin] bit NULL,
    [badge_number] nvarchar(255) NULL,
    [process_type] nvarchar(255) NULL,
    [status] nvarchar(255) NULL,
    [user_fullname] nvarchar(255) NULL,
    [user_id] int NULL,
    [user_pass] nvarchar(255) NULL,
    [user_title] nvarchar(255) NULL,
    [workstation] nvarchar(255) NULL,
    [receive_all] bit NULL,
    [user_name] nvarchar(255) NULL,
    [password] nvarchar(255) NULL,
    [first_name] nvarchar(255) NULL,
    [last_name] nvarchar(255) NULL,
    [FullName] nvarchar(255) NULL,
    [role] int NULL,
    [active] int NULL,
    [printer] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[UserSettings] (
    [Setting] nvarchar(255) NULL,
    [UserID] int NULL,
    [Value] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Vendor] (
    [VendorID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExpireDate] datetime NULL,
    [FFLNumber] nvarchar(255) NULL,
    [verifiedDate] datetime NULL,
    [abb] nvarchar(255) NULL,
    [Inactive] bit NULL,
    [ListID] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [phone] nvarchar(255) NULL,
    [Street1] nvarchar(255) NULL,
    [ZipCode] nvarchar(255) NULL,
    [LICENSEE_NAME] nvarchar(255) NULL,
    [PREMISE_ADDRESS1] nvarchar(255) NULL,
    [PREMISS_ADDRESS2] nvarchar(255) NULL,
    [PREMISE_CITY] nvarchar(255) NULL,
    [PREMISE_STATE] nvarchar(255) NULL,
    [PREMISE_ZIP_CODE] nvarchar(255) NULL,
    [FFLTYPE] nvarchar(255) NULL,
    [EXPIRATION_DATE] datetime NULL,
    [IS_SOT] int NULL,
    [IMPORTED] int NULL,
    [ExpCheckDate] nvarchar(255) NULL,
    [FFLNumberRule] nvarchar(255) NULL,
    [GeoLocation] nvarchar(255) NULL,
    [Street2] nvarchar(255) NULL,
    [City] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [tabsort] int NULL
);
GO

CREATE TABLE dbo.[vendors] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AfterCOEExpire] nvarchar(255) NULL,
    [AfterFFLExpire] nvarchar(255) NULL,
    [CCL] nvarchar(255) NULL,
    [COE_ExpireDate] nvarchar(40) NULL,
    [FFL] nvarchar(255) NULL,
    [FFL_ExpireDate] nvarchar(40) NULL,
    [FullAddress] nvarchar(158) NULL,
    [LocationType] nchar(20) NULL,
    [Name] nvarchar(255) NULL,
    [Notes] nvarchar(1068) NULL,
    [Phone] nvarchar(84) NULL,
    [Reminder30Days] nvarchar(255) NULL,
    [Reminder60Days] nvarchar(255) NULL,
    [Reminder7Days] nvarchar(255) NULL,
    [manufacturer] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[VendorString] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Vendor] nvarchar(255) NULL,
    [VendorString] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Versions] (
    [DateReleased] datetime NULL,
    [Note] nvarchar(max) NULL,
    [Tag] nvarchar(255) NULL,
    [Version] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[webform_canvas_webforms] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FIRST_SOURCE_COLUMN] nvarchar(255) NULL,
    [SECOND_SOURCE_COLUMN] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[zips] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [city] nvarchar(255) NULL,
    [zipcode] nvarchar(255) NULL,
    [county] nvarchar(255) NULL,
    [state] nvarchar(255) NULL
);
GO

-- Read by the inventory report (firearmsDataSet vInventoryOnHand): the firearms still on hand.
CREATE VIEW dbo.[vInventoryOnHand] AS
SELECT * FROM dbo.[firearms] WHERE [dispositiondate] IS NULL;
GO

-- Stored procedures the program calls by name, with the parameters its callers pass.

CREATE PROCEDURE dbo.[p_Compare_FirearmAcquire_And_DispositionDate]
    @id int,
    @disposeDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    -- 1 when the firearm was acquired on or before the disposition date, else 0.
    SELECT CASE WHEN [acquiredate] <= @disposeDate THEN 1 ELSE 0 END AS [Result]
    FROM dbo.[firearms] WHERE [id] = @id;
END
GO

-- The bound book, every transaction (ReportEllavan, "ALL"): one line a firearm in the book, in the order
-- acquired, with its acquisition and disposition. The report's DBConnect sends its five values.
CREATE PROCEDURE dbo.[getEllavanAllTransactions]
    @para_int_1 int = 0,
    @para_int_2 int = 0,
    @para_string_1 nvarchar(255) = '',
    @para_string_2 nvarchar(255) = '',
    @para_string_3 nvarchar(255) = ''
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [id] AS [Id], [Manufacturer] AS [manufacturer], [importer], [model], [serialnumber], [firearmtype], [calibergauge],
        [coo] AS [CountryOfOrigin], [sku] AS [Sku], [description],
        [acquiredate], [acquirename], [acquirestreet1], [acquirestreet2], [acquirecity], [acquirestate], [acquirezip], [acquireffl], [acquiretype],
        [dispositiondate], [dispositionname], [dispositionstreet1], [dispositionstreet2], [dispositioncity], [dispositionstate], [dispositionzip],
        [dispositionnumber], [dispositionffl], [dispositiontype], [multiple], [parent_id], [tempid], [voided], [dros] AS [DealerRecordOfSale]
    FROM dbo.[firearms]
    WHERE ISNULL([deleted], 0) = 0
    ORDER BY [acquiredate], [id];
END
GO

-- The bound books the trace window lists (TraceForm): one line a book number of the book's firearms (BoundBookNo) as
-- OldFilename, the book's first date (BB_Date) as Date, with [Year(Date)] and Store (the store's name), the two
-- columns the window sorts on.
CREATE PROCEDURE dbo.[DBEllavansParent]
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [BoundBookNo] AS [OldFilename], MIN([BB_Date]) AS [Date], YEAR(MIN([BB_Date])) AS [Year(Date)],
        (SELECT TOP 1 [Store_Name] FROM dbo.[Store] ORDER BY [id]) AS [Store]
    FROM dbo.[firearms]
    WHERE ISNULL([deleted], 0) = 0 AND [BoundBookNo] IS NOT NULL
    GROUP BY [BoundBookNo];
END
GO

-- The electronic 4473's form sequence (Electronic4473): with no value it gives the last number kept
-- (0 at first); with one (DataAccess.Execute) it keeps that number. Kept in Setting as FormSequence.
CREATE PROCEDURE dbo.[proFindFormSequence]
    @para_string_1 nvarchar(255) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    IF @para_string_1 IS NULL
        SELECT ISNULL((SELECT TOP 1 [Value] FROM dbo.[Setting] WHERE [Name] = 'FormSequence'), '0') AS [Sequence];
    ELSE IF EXISTS (SELECT 1 FROM dbo.[Setting] WHERE [Name] = 'FormSequence')
        UPDATE dbo.[Setting] SET [Value] = @para_string_1 WHERE [Name] = 'FormSequence';
    ELSE
        INSERT INTO dbo.[Setting] ([Name], [Value]) VALUES ('FormSequence', @para_string_1);
END
GO

-- The printer program of the user (CreatePDF.ProcessPDF through DataAccess.ReturnSingleString): the users
-- row's printer, when one is set.
CREATE PROCEDURE dbo.[spTelvoLioUserTable_PrinterSelect_byID_Valid]
    @para_int_1 int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [printer] FROM dbo.[users] WHERE [id] = @para_int_1 AND ISNULL([printer], '') <> '';
END
GO

CREATE PROCEDURE dbo.[p_Get_MultipleFirearmInfo]
    @BuyerLast nvarchar(255),
    @PreviousDate datetime,
    @CurrentDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[firearms]
    WHERE [dispositionname] LIKE '%' + @BuyerLast + '%'
      AND [dispositiondate] >= @PreviousDate AND [dispositiondate] <= @CurrentDate
      AND [firearmtype] IN ('Pistol', 'Revolver', 'Handgun');
END
GO

CREATE PROCEDURE dbo.[p_Get_MultipleFirearmInfo_long]
    @BuyerLast nvarchar(255),
    @PreviousDate datetime,
    @CurrentDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[firearms]
    WHERE [dispositionname] LIKE '%' + @BuyerLast + '%'
      AND [dispositiondate] >= @PreviousDate AND [dispositiondate] <= @CurrentDate
      AND [firearmtype] IN ('Rifle', 'Shotgun');
END
GO

CREATE PROCEDURE dbo.[p_Get_FirearmByDnumber]
    @Dnumber nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[firearms] WHERE [dispositionnumber] = @Dnumber;
END
GO

CREATE PROCEDURE dbo.[p_Update_Firearm_Multiple]
    @id int,
    @Multiple bit
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[firearms] SET [multiple] = @Multiple WHERE [id] = @id;
END
GO

CREATE PROCEDURE dbo.[p_Insert_TempFirearm]
    @current4473id int,
    @serialnumber nvarchar(255),
    @make nvarchar(255) = NULL,
    @model nvarchar(255) = NULL,
    @caliber nvarchar(255) = NULL,
    @type nvarchar(255) = NULL,
    @barrel nvarchar(255) = NULL,
    @import nvarchar(255) = NULL,
    @country nvarchar(255) = NULL,
    @othername nvarchar(255) = NULL,
    @SSN nvarchar(255) = NULL,
    @Erection_Date datetime = NULL,
    @Results int = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    -- The row is linked to the book's firearm of that serial, make and model (where given) still in stock (the one a disposition of the 4473 disposes of).
    INSERT INTO dbo.[TempFirearm] ([current4473id], [Firearm_ID], [SerialNumber], [Manufacturer], [Model], [Caliber], [Type], [BarrelLength], [Importer], [Country], [OtherName], [SSN], [ErectionDate])
    VALUES (@current4473id, (SELECT TOP 1 [id] FROM dbo.[firearms] WHERE [serialnumber] = @serialnumber AND [dispositiondate] IS NULL
            AND (@make IS NULL OR [Manufacturer] = @make) AND (@model IS NULL OR [model] = @model) ORDER BY [id] DESC),
        @serialnumber, @make, @model, @caliber, @type, @barrel, @import, @country, @othername, @SSN, @Erection_Date);
    SET @Results = @@ROWCOUNT;
END
GO

CREATE PROCEDURE dbo.[spUpdateStatusInTransaction]
    @id int,
    @status int,
    @completeDate datetime,
    @eff_date datetime,
    @firearm_id int,
    @active int,
    @ref_no nvarchar(255),
    @weapon_cat nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[Status] SET [status] = @status, [complete_date] = @completeDate, [effective_date] = @eff_date, [firearm_id] = @firearm_id, [active] = @active, [reference_no] = @ref_no, [weapon_category] = @weapon_cat
    WHERE [id] = @id;
    IF @@ROWCOUNT = 0
        INSERT INTO dbo.[Status] ([id], [status], [complete_date], [effective_date], [firearm_id], [active], [reference_no], [weapon_category])
        VALUES (@id, @status, @completeDate, @eff_date, @firearm_id, @active, @ref_no, @weapon_cat);
END
GO

CREATE PROCEDURE dbo.[spBackupDatabase]
    @backupLocation nvarchar(4000),
    @databaseName nvarchar(128)
AS
BEGIN
    SET NOCOUNT ON;
    BACKUP DATABASE @databaseName TO DISK = @backupLocation;
END
GO

CREATE PROCEDURE dbo.[spRestoreDatabase]
    @backupLocation nvarchar(4000),
    @restoreName nvarchar(128)
AS
BEGIN
    SET NOCOUNT ON;
    RESTORE DATABASE @restoreName FROM DISK = @backupLocation WITH REPLACE;
END
GO

CREATE PROCEDURE dbo.[spMOIGeneralCall]
    @function_id int,
    @share_id int,
    @value1 nvarchar(255),
    @value2 nvarchar(255),
    @value3 nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    -- No general lookup service is kept here: the call answers nothing.
    SELECT CAST(NULL AS nvarchar(255)) AS [Result] WHERE 1 = 0;
END
GO

CREATE PROCEDURE dbo.[sp_Insert_Setting]
    @name nvarchar(255),
    @value_obj nvarchar(max)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[settings] ([name], [setting], [value], [setting_value]) VALUES (@name, @name, @value_obj, @value_obj);
END
GO

CREATE PROCEDURE dbo.[sp_Update_Setting]
    @name nvarchar(255),
    @value_obj nvarchar(max)
AS
BEGIN
    SET NOCOUNT ON;
    -- A setting not yet stored is added (the main window saves its missing options' defaults through this).
    IF EXISTS (SELECT 1 FROM dbo.[settings] WHERE [setting] = @name)
        UPDATE dbo.[settings] SET [value] = @value_obj, [setting_value] = @value_obj WHERE [setting] = @name;
    ELSE
        EXEC dbo.[sp_Insert_Setting] @name, @value_obj;
END
GO

CREATE PROCEDURE dbo.[sp_Select_MachineSetting_by_Machine_setting]
    @machine_id_in nvarchar(255),
    @setting_in nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[machinesetting] WHERE [machine_id] = @machine_id_in AND [setting] = @setting_in;
END
GO

CREATE PROCEDURE dbo.[sp_Insert_MachineSetting]
    @machine_id nvarchar(255),
    @setting nvarchar(255),
    @setting_value nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[machinesetting] ([machine_id], [setting], [setting_value]) VALUES (@machine_id, @setting, @setting_value);
END
GO

CREATE PROCEDURE dbo.[sp_Update_MachineSetting]
    @machine_id nvarchar(255),
    @setting nvarchar(255),
    @setting_value nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[machinesetting] SET [setting_value] = @setting_value WHERE [machine_id] = @machine_id AND [setting] = @setting;
END
GO

CREATE PROCEDURE dbo.[users_settings_insert]
    @user_id int,
    @setting nvarchar(255),
    @setting_value nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[user_settings] ([user_id], [setting], [setting_value]) VALUES (@user_id, @setting, @setting_value);
END
GO

CREATE PROCEDURE dbo.[user_setting_update]
    @user_id int,
    @setting nvarchar(255),
    @setting_value nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[user_settings] SET [setting_value] = @setting_value WHERE [user_id] = @user_id AND [setting] = @setting;
END
GO

CREATE PROCEDURE dbo.[usp_GetUserSettings]
    
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[user_settings];
END
GO

CREATE PROCEDURE dbo.[InsertVendor]
    @VendorID int = NULL OUTPUT,
    @LICENSEE_NAME nvarchar(255),
    @PREMISE_ADDRESS1 nvarchar(255),
    @PREMISS_ADDRESS2 nvarchar(255),
    @PREMISE_CITY nvarchar(255),
    @PREMISE_STATE nvarchar(255),
    @PREMISE_ZIP_CODE nvarchar(255),
    @FFLTYPE nvarchar(255),
    @FFLNUMBER nvarchar(255),
    @EXPIRATION_DATE datetime,
    @IS_SOT int,
    @IMPORTED int
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[Vendor] ([LICENSEE_NAME], [PREMISE_ADDRESS1], [PREMISS_ADDRESS2], [PREMISE_CITY], [PREMISE_STATE], [PREMISE_ZIP_CODE], [FFLTYPE], [FFLNumber], [EXPIRATION_DATE], [IS_SOT], [IMPORTED])
    VALUES (@LICENSEE_NAME, @PREMISE_ADDRESS1, @PREMISS_ADDRESS2, @PREMISE_CITY, @PREMISE_STATE, @PREMISE_ZIP_CODE, @FFLTYPE, @FFLNUMBER, @EXPIRATION_DATE, @IS_SOT, @IMPORTED);
    SET @VendorID = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.[UpdateVendor]
    @VendorID int,
    @LICENSEE_NAME nvarchar(255),
    @PREMISE_ADDRESS1 nvarchar(255),
    @PREMISS_ADDRESS2 nvarchar(255),
    @PREMISE_CITY nvarchar(255),
    @PREMISE_STATE nvarchar(255),
    @PREMISE_ZIP_CODE nvarchar(255),
    @FFLTYPE nvarchar(255),
    @FFLNUMBER nvarchar(255),
    @EXPIRATION_DATE datetime,
    @IS_SOT int
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[Vendor] SET [LICENSEE_NAME] = @LICENSEE_NAME, [PREMISE_ADDRESS1] = @PREMISE_ADDRESS1, [PREMISS_ADDRESS2] = @PREMISS_ADDRESS2, [PREMISE_CITY] = @PREMISE_CITY, [PREMISE_STATE] = @PREMISE_STATE, [PREMISE_ZIP_CODE] = @PREMISE_ZIP_CODE, [FFLTYPE] = @FFLTYPE, [FFLNumber] = @FFLNUMBER, [EXPIRATION_DATE] = @EXPIRATION_DATE, [IS_SOT] = @IS_SOT
    WHERE [VendorID] = @VendorID;
END
GO

CREATE PROCEDURE dbo.[usp_InsertCT4473]
    @DateTimeStart datetime,
    @TheSale nvarchar(255),
    @PrintedName nvarchar(255),
    @FFL nvarchar(255),
    @Dealers nvarchar(255),
    @DealerLicence nvarchar(255),
    @Manufacturer nvarchar(255),
    @Type nvarchar(255),
    @Model nvarchar(255),
    @SerialNumber nvarchar(255),
    @Caliber nvarchar(255),
    @OAL nvarchar(255),
    @BBL nvarchar(255),
    @CountryImport nvarchar(255),
    @ATFFirearmType nvarchar(255),
    @NameManufacturerImporter nvarchar(255),
    @Address nvarchar(255),
    @City nvarchar(255),
    @State nvarchar(255),
    @FirearmType nvarchar(255),
    @Description nvarchar(max),
    @EffectiveDate datetime,
    @UIC nvarchar(255),
    @DocketNumber nvarchar(255),
    @StoreNumber nvarchar(255),
    @SalesRep nvarchar(255),
    @DateTimeFinish datetime,
    @COMPLETED int,
    @Longitude nvarchar(255),
    @Latitude nvarchar(255),
    @CustomerType nvarchar(255),
    @CreatedBy nvarchar(255),
    @HomeCountyorParish nvarchar(255),
    @CustZip nvarchar(255),
    @CertOfClearance nvarchar(255),
    @FINALIZED int,
    @PermitExpireDate datetime,
    @PermitNumber nvarchar(255),
    @CustomValue1 nvarchar(255),
    @CustomValue2 nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[CT4473] ([DateTimeStart], [TheSale], [PrintedName], [FFL], [Dealers], [DealerLicence], [Manufacturer], [Type], [Model], [SerialNumber], [Caliber], [OAL], [BBL], [CountryImport], [ATFFirearmType], [NameManufacturerImporter], [Address], [City], [State], [FirearmType], [Description], [EffectiveDate], [UIC], [DocketNumber], [StoreNumber], [SalesRep], [DateTimeFinish], [COMPLETED], [Longitude], [Latitude], [CustomerType], [CreatedBy], [HomeCountyorParish], [CustZip], [CertOfClearance], [FINALIZED], [PermitExpireDate], [PermitNumber], [CustomValue1], [CustomValue2])
    VALUES (@DateTimeStart, @TheSale, @PrintedName, @FFL, @Dealers, @DealerLicence, @Manufacturer, @Type, @Model, @SerialNumber, @Caliber, @OAL, @BBL, @CountryImport, @ATFFirearmType, @NameManufacturerImporter, @Address, @City, @State, @FirearmType, @Description, @EffectiveDate, @UIC, @DocketNumber, @StoreNumber, @SalesRep, @DateTimeFinish, @COMPLETED, @Longitude, @Latitude, @CustomerType, @CreatedBy, @HomeCountyorParish, @CustZip, @CertOfClearance, @FINALIZED, @PermitExpireDate, @PermitNumber, @CustomValue1, @CustomValue2);
    SELECT CAST(SCOPE_IDENTITY() AS int) AS [ID];
END
GO

CREATE PROCEDURE dbo.[usp_UpsertCT4473]
    @DateTimeStart datetime,
    @TheSale nvarchar(255),
    @PrintedName nvarchar(255),
    @FFL nvarchar(255),
    @Dealers nvarchar(255),
    @DealerLicence nvarchar(255),
    @Manufacturer nvarchar(255),
    @Type nvarchar(255),
    @Model nvarchar(255),
    @SerialNumber nvarchar(255),
    @Caliber nvarchar(255),
    @OAL nvarchar(255),
    @BBL nvarchar(255),
    @CountryImport nvarchar(255),
    @ATFFirearmType nvarchar(255),
    @NameManufacturerImporter nvarchar(255),
    @Address nvarchar(255),
    @City nvarchar(255),
    @State nvarchar(255),
    @FirearmType nvarchar(255),
    @Description nvarchar(max),
    @EffectiveDate datetime,
    @UIC nvarchar(255),
    @DocketNumber nvarchar(255),
    @StoreNumber nvarchar(255),
    @SalesRep nvarchar(255),
    @DateTimeFinish datetime,
    @COMPLETED int,
    @Longitude nvarchar(255),
    @Latitude nvarchar(255),
    @CustomerType nvarchar(255),
    @CreatedBy nvarchar(255),
    @HomeCountyorParish nvarchar(255),
    @CustZip nvarchar(255),
    @CertOfClearance nvarchar(255),
    @FINALIZED int,
    @PermitExpireDate datetime,
    @PermitNumber nvarchar(255),
    @CustomValue1 nvarchar(255),
    @CustomValue2 nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    -- The docket number is kept on both insert and update, so it finds the form.
    UPDATE dbo.[CT4473] SET [DateTimeStart] = @DateTimeStart, [TheSale] = @TheSale, [PrintedName] = @PrintedName, [FFL] = @FFL, [Dealers] = @Dealers, [DealerLicence] = @DealerLicence, [Manufacturer] = @Manufacturer, [Type] = @Type, [Model] = @Model, [SerialNumber] = @SerialNumber, [Caliber] = @Caliber, [OAL] = @OAL, [BBL] = @BBL, [CountryImport] = @CountryImport, [ATFFirearmType] = @ATFFirearmType, [NameManufacturerImporter] = @NameManufacturerImporter, [Address] = @Address, [City] = @City, [State] = @State, [FirearmType] = @FirearmType, [Description] = @Description, [EffectiveDate] = @EffectiveDate, [UIC] = @UIC, [StoreNumber] = @StoreNumber, [SalesRep] = @SalesRep, [DateTimeFinish] = @DateTimeFinish, [COMPLETED] = @COMPLETED, [Longitude] = @Longitude, [Latitude] = @Latitude, [CustomerType] = @CustomerType, [CreatedBy] = @CreatedBy, [HomeCountyorParish] = @HomeCountyorParish, [CustZip] = @CustZip, [CertOfClearance] = @CertOfClearance, [FINALIZED] = @FINALIZED, [PermitExpireDate] = @PermitExpireDate, [PermitNumber] = @PermitNumber, [CustomValue1] = @CustomValue1, [CustomValue2] = @CustomValue2
    WHERE [DocketNumber] = @DocketNumber;
    IF @@ROWCOUNT = 0
        INSERT INTO dbo.[CT4473] ([DateTimeStart], [TheSale], [PrintedName], [FFL], [Dealers], [DealerLicence], [Manufacturer], [Type], [Model], [SerialNumber], [Caliber], [OAL], [BBL], [CountryImport], [ATFFirearmType], [NameManufacturerImporter], [Address], [City], [State], [FirearmType], [Description], [EffectiveDate], [UIC], [DocketNumber], [StoreNumber], [SalesRep], [DateTimeFinish], [COMPLETED], [Longitude], [Latitude], [CustomerType], [CreatedBy], [HomeCountyorParish], [CustZip], [CertOfClearance], [FINALIZED], [PermitExpireDate], [PermitNumber], [CustomValue1], [CustomValue2])
        VALUES (@DateTimeStart, @TheSale, @PrintedName, @FFL, @Dealers, @DealerLicence, @Manufacturer, @Type, @Model, @SerialNumber, @Caliber, @OAL, @BBL, @CountryImport, @ATFFirearmType, @NameManufacturerImporter, @Address, @City, @State, @FirearmType, @Description, @EffectiveDate, @UIC, @DocketNumber, @StoreNumber, @SalesRep, @DateTimeFinish, @COMPLETED, @Longitude, @Latitude, @CustomerType, @CreatedBy, @HomeCountyorParish, @CustZip, @CertOfClearance, @FINALIZED, @PermitExpireDate, @PermitNumber, @CustomValue1, @CustomValue2);
END
GO

CREATE PROCEDURE dbo.[usp_GetUsers]
    
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[users];
END
GO

CREATE PROCEDURE dbo.[usp_GetUserByUsername]
    @user_name nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[users] WHERE [user_name] = @user_name;
END
GO

CREATE PROCEDURE dbo.[usp_GetUserByID]
    @id int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[users] WHERE [id] = @id;
END
GO

CREATE PROCEDURE dbo.[usp_GetATFFirearmTypes]
    
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[ATFFirearmType];
END
GO

CREATE PROCEDURE dbo.[usp_GetStates]
    
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[State] ORDER BY [State_Name];
END
GO

CREATE PROCEDURE dbo.[usp_GetLongState]
    @short_state nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[State] WHERE [State_Code] = @short_state;
END
GO

CREATE PROCEDURE dbo.[usp_GetBases]
    
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[MilitaryBase] ORDER BY [name];
END
GO

CREATE PROCEDURE dbo.[usp_GetFFLNumber]
    @lic_regn nvarchar(255),
    @lic_dist nvarchar(255),
    @lic_seqn nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[FFL_List] WHERE [Lic_Regn] = @lic_regn AND [Lic_Dist] = @lic_dist AND [Lic_Seqn] = @lic_seqn;
END
GO

CREATE PROCEDURE dbo.[sp_insert_backup_file]
    @backup_file nvarchar(max)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[ffl_backup_file] ([backup_file]) VALUES (@backup_file);
    SELECT CAST(SCOPE_IDENTITY() AS int) AS [id];
END
GO

CREATE PROCEDURE dbo.[sp_insert_firearm_consignment]
    @firearm_id int,
    @acquire_date datetime,
    @acquire_name nvarchar(255),
    @disposition_date datetime = NULL
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[ffl_firearm_consignments] ([firearm_id], [acquire_date], [acquire_name], [disposition_date])
    VALUES (@firearm_id, @acquire_date, @acquire_name, @disposition_date);
    SELECT CAST(SCOPE_IDENTITY() AS int) AS [id];
END
GO

CREATE PROCEDURE dbo.[sp_modules_get_by_type_fn]
    @user_id int,
    @type nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT m.* FROM dbo.[tbl_modules] m
    INNER JOIN dbo.[tbl_permissions] p ON p.[module_id] = m.[module_id]
    WHERE p.[user_id] = @user_id AND m.[module_type] = @type;
END
GO

CREATE PROCEDURE dbo.[DisposeFirearmFrom4473]
    @disFirearm int,
    @disDate datetime,
    @disFirearmDesc nvarchar(max),
    @disBF_First_Name nvarchar(255),
    @disBF_Last_Name nvarchar(255),
    @disBF_DL_State nvarchar(255),
    @disBF_DL_Number nvarchar(255),
    @disBF_Number nvarchar(255),
    @disBF_DL_Exp_Date datetime,
    @disSR_First_Name nvarchar(255),
    @disSR_Last_Name nvarchar(255),
    @disSR_DL_State nvarchar(255),
    @disSR_DL_Number nvarchar(255),
    @disSR_Number nvarchar(255),
    @disSR_DL_Exp_Date datetime,
    @disManufacturer nvarchar(255),
    @disModel nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    -- @disFirearm is the TempFirearm row of the 4473; its firearm gets the disposition.
    UPDATE dbo.[firearms] SET [dispositiondate] = @disDate, [dispositionname] = @disFirearmDesc
    WHERE [id] = (SELECT [Firearm_ID] FROM dbo.[TempFirearm] WHERE [ID] = @disFirearm);
END
GO

CREATE PROCEDURE dbo.[spCommitDisposeExportInEi]
    @Export_In_Id int,
    @DateDisposed datetime,
    @DisposeTo_Full_Address nvarchar(max),
    @DealersLicenseType nvarchar(255),
    @DisposedTo_License nvarchar(255),
    @BuyerLNAME nvarchar(255),
    @BuyerFNAME nvarchar(255),
    @DisposeToPhoneNumber nvarchar(255),
    @ContractNumber nvarchar(255),
    @DisposeTo_EXP nvarchar(255),
    @SFL nvarchar(255),
    @Model nvarchar(255),
    @SerialNumber nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[firearms] SET [dispositiondate] = @DateDisposed, [dispositionname] = @BuyerFNAME + ' ' + @BuyerLNAME,
        [dispositionstreet1] = @DisposeTo_Full_Address, [dispositionffl] = @DisposedTo_License, [dispositiontype] = @DealersLicenseType
    WHERE [Export_In_Id] = @Export_In_Id AND [serialnumber] = @SerialNumber;
END
GO

CREATE PROCEDURE dbo.[spCommitExportInDisposeEi]
    @Export_In_Id int,
    @HandlerGram nvarchar(255),
    @Disposition nvarchar(255),
    @DisDates datetime,
    @DisLog nvarchar(255),
    @DisWhoPicked nvarchar(255),
    @DisposeTo_License_Type nvarchar(255),
    @DisposeTo_License nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[firearms] SET [dispositiondate] = @DisDates, [dispositionname] = @Disposition,
        [dispositionffl] = @DisposeTo_License, [dispositiontype] = @DisposeTo_License_Type
    WHERE [Export_In_Id] = @Export_In_Id;
END
GO

CREATE PROCEDURE dbo.[Insert_DisposalLog]
    @ComplianceID int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[DisposalLog] WHERE [ComplianceID] = @ComplianceID;
END
GO

CREATE PROCEDURE dbo.[usp_Update_Vendor]
    @vendorName nvarchar(255),
    @fflNumber nvarchar(255),
    @street1 nvarchar(255),
    @street2 nvarchar(255),
    @city nvarchar(255),
    @state nvarchar(255),
    @zip nvarchar(255),
    @phone nvarchar(255),
    @expirationdate datetime,
    @lastverifieddate datetime,
    @vendorID int
AS
BEGIN
    -- The row count reaches the caller (UpdateVendor adds the vendor when no row changed).
    UPDATE dbo.[Vendor] SET [Name] = @vendorName, [FFLNumber] = @fflNumber, [Street1] = @street1, [Street2] = @street2, [City] = @city, [State] = @state, [ZipCode] = @zip, [phone] = @phone, [ExpireDate] = @expirationdate, [verifiedDate] = @lastverifieddate
    WHERE [VendorID] = @vendorID;
END
GO

CREATE PROCEDURE dbo.[usp_Insert_Vendor]
    @vendorName nvarchar(255),
    @fflNumber nvarchar(255),
    @street1 nvarchar(255),
    @street2 nvarchar(255),
    @city nvarchar(255),
    @state nvarchar(255),
    @zip nvarchar(255),
    @phone nvarchar(255),
    @expirationdate datetime,
    @lastverifieddate datetime,
    @tabsort int
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[Vendor] ([Name], [FFLNumber], [Street1], [Street2], [City], [State], [ZipCode], [phone], [ExpireDate], [verifiedDate], [tabsort])
    VALUES (@vendorName, @fflNumber, @street1, @street2, @city, @state, @zip, @phone, @expirationdate, @lastverifieddate, @tabsort);
    SELECT CAST(SCOPE_IDENTITY() AS int) AS [VendorID];
END
GO

CREATE PROCEDURE dbo.[usp4473FormData]
    @ID int,
    @Type_of_firearm_handgun nvarchar(255),
    @Type_of_firearm_long_gun nvarchar(255),
    @Type_of_firearm_other_firearm nvarchar(255),
    @Name_of_event nvarchar(255),
    @City_state nvarchar(255),
    @Event_id int,
    @Identification_issuing_authority nvarchar(255),
    @Identification_type_of_identification nvarchar(255),
    @Identification_number_on_identification nvarchar(255),
    @Identification_expiration_date_of_identification_month nvarchar(255),
    @Identification_expiration_date_of_identification_day nvarchar(255),
    @Identification_expiration_date_of_identification_year nvarchar(255),
    @Alternate_documentation nvarchar(255),
    @All_aliens_types_of_document nvarchar(255),
    @_22 nvarchar(255),
    @No_nics_check nvarchar(255),
    @Issuing_state_and_permit_type nvarchar(255),
    @Date_of_issuance nvarchar(255),
    @Expiration_date nvarchar(255),
    @Permit_number nvarchar(255),
    @Total_number_of_firearms nvarchar(255),
    @yes nvarchar(255),
    @no nvarchar(255),
    @For_use_by_ffl nvarchar(255),
    @linenumbers nvarchar(255),
    @Trade_corporate_name_and_address_of_transferor nvarchar(255),
    @_32 nvarchar(255),
    @Federal_firearms_license_number nvarchar(255),
    @Transferors_sellers_name nvarchar(255),
    @Transferors_sellers_title nvarchar(255),
    @user_id int
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[F4473] SET [Type_of_firearm_handgun] = @Type_of_firearm_handgun, [Type_of_firearm_long_gun] = @Type_of_firearm_long_gun, [Type_of_firearm_other_firearm] = @Type_of_firearm_other_firearm, [Name_of_event] = @Name_of_event, [City_state] = @City_state, [Event_Id] = @Event_id, [Identification_issuing_authority] = @Identification_issuing_authority, [Identification_type_of_identification] = @Identification_type_of_identification, [Identification_number_on_identification] = @Identification_number_on_identification, [Identification_expiration_date_of_identification_month] = @Identification_expiration_date_of_identification_month, [Identification_expiration_date_of_identification_day] = @Identification_expiration_date_of_identification_day, [Identification_expiration_date_of_identification_year] = @Identification_expiration_date_of_identification_year, [Alternate_Documentation] = @Alternate_documentation, [All_aliens_types_of_document] = @All_aliens_types_of_document, [Question22] = @_22, [No_nics_check] = @No_nics_check, [Issuing_state_and_permit_type] = @Issuing_state_and_permit_type, [Date_of_issuance] = @Date_of_issuance, [Expiration_date] = @Expiration_date, [Permit_Number] = @Permit_number, [Total_number_of_firearms] = @Total_number_of_firearms, [Multiple_sale_yes] = @yes, [Multiple_sale_no] = @no, [For_use_by_ffl] = @For_use_by_ffl, [linenumbers] = @linenumbers, [Trade_corporate_name_and_address_of_transferor] = @Trade_corporate_name_and_address_of_transferor, [Question32] = @_32, [Federal_firearms_license_number] = @Federal_firearms_license_number, [Transferors_sellers_name] = @Transferors_sellers_name, [Transferors_sellers_title] = @Transferors_sellers_title, [User_Id] = @user_id
    WHERE [id] = @ID;
END
GO

CREATE PROCEDURE dbo.[usp4473Count]
    @ID int,
    @Total_number_of_firearms nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[F4473] SET [Total_number_of_firearms] = @Total_number_of_firearms WHERE [id] = @ID;
END
GO

CREATE PROCEDURE dbo.[sp_Firearms_Form_2_Serial_Number]
    @procedure bit,
    @serial nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.[firearms] SET [form2] = @procedure WHERE [serialnumber] = @serial;
END
GO

-- The scrap (destruction) disposition forms the dispositions window's Scrap list shows (Scrap: procedure
-- Masterdisp), the firearms of each form (Config.SelItemDisp), the licence holders of the Class 5 scrap manager and
-- their scrap records (ScrapManager: spScrapCustomers_Filter, spScrapForm_Get; GSReturn writes scraps too).
-- The Scrap list's filters read SW, Approved and Dispositor, and match approvedDate with LIKE: it is kept as text.
CREATE TABLE dbo.[DispositionForms] (
    [SoldBy] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ManuDate] datetime NULL,
    [Firearm] nvarchar(255) NULL,
    [Title] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [SubmittedDate] datetime NULL,
    [approvedDate] nvarchar(255) NULL,
    [SW] nvarchar(255) NULL,
    [Approved] nvarchar(255) NULL,
    [Dispositor] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[DispositionFormItems] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FormID] int NULL,
    [FirearmID] int NULL
);
GO

CREATE PROCEDURE dbo.[Masterdisp]
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.[DispositionForms];
END
GO

CREATE TABLE dbo.[ScrapCustomers] (
    [CJFLID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(255) NULL,
    [TradeName] nvarchar(255) NULL,
    [LicenseNo] nvarchar(255) NULL,
    [CertType] nvarchar(255) NULL,
    [Address] nvarchar(255) NULL,
    [Phone] nvarchar(255) NULL,
    [EMail] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[scraps] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FID] int NULL,
    [UID] int NULL,
    [DispoDate] datetime NULL,
    [Qty] int NULL,
    [Location] nvarchar(255) NULL,
    [Reason] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [Comments] nvarchar(max) NULL,
    [CJFLID] int NULL,
    [ReplacementSerial] nvarchar(255) NULL
);
GO

CREATE PROCEDURE dbo.[spScrapCustomers_Filter]
AS
BEGIN
    SET NOCOUNT ON;
    SELECT c.[CJFLID], c.[Name], c.[TradeName], c.[LicenseNo], c.[CertType], c.[Address], c.[Phone], c.[EMail], COUNT(s.[id]) AS [RecordCount]
    FROM dbo.[ScrapCustomers] c LEFT JOIN dbo.[scraps] s ON s.[CJFLID] = c.[CJFLID]
    GROUP BY c.[CJFLID], c.[Name], c.[TradeName], c.[LicenseNo], c.[CertType], c.[Address], c.[Phone], c.[EMail];
END
GO

CREATE PROCEDURE dbo.[spScrapForm_Get]
    @CJFLID int,
    @CabinetType int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT s.*, f.[serialnumber], f.[make], f.[model]
    FROM dbo.[scraps] s LEFT JOIN dbo.[firearms] f ON f.[id] = s.[FID]
    WHERE s.[CJFLID] = @CJFLID;
END
GO

-- The NFA (Form 4) information of a 4473 (NFAForm4Data2020 reads it by the 4473's F4473_ID; CreatePDF.createForm4
-- and createForm23 fill the Form 4 and its responsible-person forms from it) and the law enforcement officers (CLEO)
-- it names by Responsible_Person_ID (Leos, by Leo_Id). Columns: those the callers read (NFA_Info_Model, Leos_Model).
CREATE TABLE dbo.[NFA_Info] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [F4473_ID] int NULL,
    [Responsible_Person_ID] nvarchar(255) NULL,
    [_Form4_Serial_Number] nvarchar(255) NULL,
    [_Form4Street] nvarchar(255) NULL,
    [_Form4State] nvarchar(255) NULL,
    [Mailing_City] nvarchar(255) NULL,
    [Mailing_Zip] nvarchar(255) NULL,
    [Transferee_Type] nvarchar(255) NULL,
    [Private_Phone] nvarchar(255) NULL,
    [Transferee_FFL_Number] nvarchar(255) NULL,
    [Transferee_EIN] nvarchar(255) NULL,
    [Is_SOT] nvarchar(255) NULL,
    [Email_Address] nvarchar(255) NULL,
    [Name_to_LEO] nvarchar(255) NULL,
    [Title_of_Approved] nvarchar(255) NULL,
    [Job_Title] nvarchar(255) NULL,
    [Responsible_Person_to_Receive] nvarchar(255) NULL,
    [Responsible_Person_Phone] nvarchar(255) NULL,
    [E_File_Transaction_ID] nvarchar(255) NULL,
    [_Acknowledgement_Date] datetime NULL,
    [_Approved_Date] datetime NULL,
    [Approved_ID_Exp] nvarchar(255) NULL,
    [LegalName] nvarchar(255) NULL,
    [TradeName] nvarchar(255) NULL,
    [PremiseAddress] nvarchar(255) NULL,
    [PremiseCity] nvarchar(255) NULL,
    [MailingAddress] nvarchar(255) NULL,
    [MailingCity] nvarchar(255) NULL,
    [MailingState] nvarchar(255) NULL,
    [MailingZip] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[Leos] (
    [Leo_Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Agency] nvarchar(255) NULL,
    [LeoName] nvarchar(255) NULL,
    [LeoTitle] nvarchar(255) NULL,
    [Street] nvarchar(255) NULL,
    [City] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [Zip] nvarchar(255) NULL
);
GO

-- The electronic 4473 and export disposition windows: sales records of disposed firearms, dispositions made
-- under the security override, the addresses reviewed in the multiple handgun prompt, the export rows, the locks a
-- window holds on a 4473, and the e-mail status of a 4473's sale.
CREATE TABLE dbo.[SalesHistory] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [firearm_id] int NULL,
    [SaleDate] datetime NULL
);
GO

CREATE TABLE dbo.[SecurityOverride] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [F4473_ID] int NULL,
    [OverrideType] int NULL,
    [UserID] int NULL,
    [OverrideDate] datetime NULL
);
GO

CREATE TABLE dbo.[TransferAddress] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Address] nvarchar(255) NULL,
    [Distance] nvarchar(255) NULL,
    [Percent] nvarchar(255) NULL,
    [Selected] int NULL,
    [EntryDate] datetime NULL
);
GO

CREATE TABLE dbo.[Exports] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [firearm_id] int NULL,
    [FormID] int NULL,
    [TransfereeName] nvarchar(255) NULL,
    [Caliber] nvarchar(255) NULL,
    [TransferDate] datetime NULL,
    [TransactionNumber] nvarchar(255) NULL,
    [ExportDate] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL
);
GO

CREATE TABLE dbo.[FormLock] (
    [F4473_ID] int NOT NULL,
    [MachineName] nvarchar(255) NULL,
    [LockedDate] datetime NULL
);
GO

CREATE TABLE dbo.[EmailStatus] (
    [SaleID] int NOT NULL PRIMARY KEY,
    [SendAttempts] int NULL,
    [Message] nvarchar(max) NULL,
    [AggregateStatus] nvarchar(255) NULL,
    [Timestamp] nvarchar(255) NULL,
    [LastModified] nvarchar(255) NULL
);
GO

-- The disposition windows' records (DBConnect.Dispositions): a disposition record (GSReturn/GunsmithReturn make one
-- through PageInserter; FFLDispose closes, completes or marks it NFA pending) and the firearms put on it (PageSaver,
-- SaveDispositionItem); the windows' history and audit lines; the gunsmith returns' transactions; the dispose screen's
-- bookings (PCDispose); the manufacturers whose firearms go to the ATF import queue.
CREATE TABLE dbo.[DispositionRecord] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Reference] nvarchar(255) NULL,
    [Code] nvarchar(255) NULL,
    [Amount] nvarchar(255) NULL,
    [Remarks] nvarchar(max) NULL,
    [Status] nvarchar(255) NULL,
    [Created] datetime NULL,
    [Closed] datetime NULL,
    [Completed] datetime NULL
);
GO

CREATE TABLE dbo.[DispositionItems] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DispositionID] int NULL,
    [FirearmID] int NULL,
    [Quantity] int NULL
);
GO

CREATE TABLE dbo.[TransactionHistory] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Action] nvarchar(255) NULL,
    [Flag] bit NULL,
    [ItemID] int NULL,
    [ItemValue] int NULL,
    [Reference] nvarchar(255) NULL,
    [Reference2] nvarchar(255) NULL,
    [Notes] nvarchar(max) NULL,
    [Title] nvarchar(255) NULL,
    [UserID] int NULL,
    [Created] datetime NULL
);
GO

CREATE TABLE dbo.[DispositionTransactions] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TransactionDate] datetime NULL,
    [Reference] nvarchar(255) NULL,
    [Code] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [Amount] nvarchar(255) NULL,
    [Remarks] nvarchar(max) NULL,
    [Status] nvarchar(255) NULL,
    [FirearmID] int NULL,
    [UserID] int NULL
);
GO

CREATE TABLE dbo.[Bookings] (
    [importkey] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [customernumber] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Title] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [Category] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [Notes] nvarchar(max) NULL,
    [UserLevel] int NULL,
    [StatusDate] datetime NULL
);
GO

CREATE TABLE dbo.[IgnoredManufacturers] (
    [Manufacturer] nvarchar(255) NOT NULL PRIMARY KEY
);
GO

-- A lost-and-stolen report (LostandStolen: DBConnect.InsertLostStolen starts it, SaveLostStolen saves it).
CREATE TABLE dbo.[LostStolenReport] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Zip] nvarchar(255) NULL,
    [StoreName] nvarchar(255) NULL,
    [DateUpdated] nvarchar(255) NULL,
    [LicenseeName] nvarchar(255) NULL,
    [City] nvarchar(255) NULL,
    [County] nvarchar(255) NULL,
    [State] nvarchar(255) NULL,
    [CityZip] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [StatusCode] int NULL,
    [ContactNote] nvarchar(max) NULL,
    [Created] datetime NULL
);
GO

-- The dashboard's reviews (QuickView: DBConnect.GetQuickViewData filters them on Schoolwide and HighRisk).
CREATE TABLE dbo.[QuickView] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Facility] nvarchar(255) NULL,
    [Level] int NULL,
    [Grade] int NULL,
    [Schoolwide] nvarchar(1) NULL,
    [HighRisk] nvarchar(1) NULL,
    [ReviewDate] datetime NULL,
    [LastLoginFailed] nvarchar(1) NULL
);
GO

-- The dashboard's two counts (QuickView, with two empty values): the licensees (Facility) reviewed, and those
-- whose last login failed (LastLoginFailed 'Y').
CREATE PROCEDURE dbo.[TotalLicenseeReviewed]
    @para_string_1 nvarchar(255) = '',
    @para_string_2 nvarchar(255) = ''
AS
BEGIN
    SET NOCOUNT ON;
    SELECT COUNT(DISTINCT [Facility]) FROM dbo.[QuickView] WHERE [ReviewDate] IS NOT NULL;
END
GO

CREATE PROCEDURE dbo.[LastLoginFailed]
    @para_string_1 nvarchar(255) = '',
    @para_string_2 nvarchar(255) = ''
AS
BEGIN
    SET NOCOUNT ON;
    SELECT COUNT(DISTINCT [Facility]) FROM dbo.[QuickView] WHERE [LastLoginFailed] = 'Y';
END
GO

-- A manual (paper) 4473 (Manual4473: DBConnect.SaveManual4473, in the order of DBConnect.Paper4473Create) as an
-- F4473 record: the names the 4473 form filler reads (F4473Controller) and those the transfer report reads (CTFirearm);
-- check boxes come as True/False, birth and ID expiry dates as month, day and year. Returns the record's id.
CREATE PROCEDURE dbo.[NewPaper4473Create]
    @last nvarchar(255) = NULL, @first nvarchar(255) = NULL, @middle nvarchar(255) = NULL, @cadence nvarchar(255) = NULL,
    @street1 nvarchar(255) = NULL, @street2 nvarchar(255) = NULL, @city nvarchar(255) = NULL, @county nvarchar(255) = NULL,
    @state nvarchar(255) = NULL, @zip nvarchar(255) = NULL, @birthCityState nvarchar(255) = NULL, @birthCountry nvarchar(255) = NULL,
    @birthMonth nvarchar(255) = NULL, @birthDay nvarchar(255) = NULL, @birthYear nvarchar(255) = NULL,
    @male nvarchar(255) = NULL, @female nvarchar(255) = NULL, @feet nvarchar(255) = NULL, @inches nvarchar(255) = NULL,
    @weight nvarchar(255) = NULL, @social nvarchar(255) = NULL, @upin nvarchar(255) = NULL, @hispanic nvarchar(255) = NULL,
    @nonhispanic nvarchar(255) = NULL, @alaskan nvarchar(255) = NULL, @african nvarchar(255) = NULL, @asian nvarchar(255) = NULL,
    @hawaiian nvarchar(255) = NULL, @white nvarchar(255) = NULL, @stateResidence nvarchar(255) = NULL, @usa nvarchar(255) = NULL,
    @nonusa nvarchar(255) = NULL, @country nvarchar(255) = NULL, @alianNumber nvarchar(255) = NULL, @eventName nvarchar(255) = NULL,
    @eventCity nvarchar(255) = NULL, @eventID int = NULL, @issueAuthority nvarchar(255) = NULL, @idtype nvarchar(255) = NULL,
    @idNumber nvarchar(255) = NULL, @expMonth nvarchar(255) = NULL, @expDay nvarchar(255) = NULL, @expYear nvarchar(255) = NULL,
    @fflNotes nvarchar(max) = NULL, @pawnYes nvarchar(255) = NULL, @pawnNo nvarchar(255) = NULL, @userID int = NULL,
    @date datetime = NULL
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO dbo.[F4473] ([Last_Name], [First_Name], [Middle], [Suffix], [LastName], [FirstName], [middleName], [Address], [Address2],
        [City], [County], [State], [Zip], [Zipcode], [Birth_State], [Birth_Country], [Date_of_Birth], [Sex], [Height_Ft], [Height_In], [Weight],
        [SSN], [UPIN], [Hispanic], [Not_Hispanic], [American_Indian], [Black], [Asian], [Pacific_Islander], [White], [Residence_Code],
        [Country_US], [Country_Foreign], [Country_List], [Alien_Number], [Event_Name], [Event_CityStateZip], [Event_Id],
        [Id_IssuingAuthority], [Id_Type], [Id_Number], [Id_ExpDate], [Notes], [Is_Pawn], [User_Id], [FormDate])
    VALUES (@last, @first, @middle, @cadence, @last, @first, @middle, @street1, @street2,
        @city, @county, @state, @zip, @zip, @birthCityState, @birthCountry,
        CASE WHEN ISNULL(@birthYear, '') = '' THEN NULL ELSE CONVERT(datetime, @birthMonth + '/' + @birthDay + '/' + @birthYear) END,
        CASE WHEN @male = 'True' THEN 'M' WHEN @female = 'True' THEN 'F' ELSE '' END, @feet, @inches, @weight,
        @social, @upin, CASE WHEN @hispanic = 'True' THEN 1 ELSE 0 END, @nonhispanic, @alaskan, @african,
        CASE WHEN @asian = 'True' THEN 1 ELSE 0 END, @hawaiian, CASE WHEN @white = 'True' THEN 1 ELSE 0 END, @stateResidence,
        CASE WHEN @usa = 'True' THEN 1 ELSE 0 END, CASE WHEN @nonusa = 'True' THEN 1 ELSE 0 END, @country, @alianNumber,
        @eventName, @eventCity, @eventID, @issueAuthority, @idtype, @idNumber,
        CASE WHEN ISNULL(@expYear, '') = '' THEN NULL ELSE CONVERT(datetime, @expMonth + '/' + @expDay + '/' + @expYear) END,
        @fflNotes, CASE WHEN @pawnYes = 'True' THEN 1 ELSE 0 END, @userID, @date);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
GO
