using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of CT4473: the Connecticut authorisation record kept beside a 4473.
    /// </summary>
    public class CT4473
    {
        public int ID { get; set; }
        public DateTime DateTimeStart { get; set; }
        public string TheSale { get; set; }
        public string PrintedName { get; set; }
        public string FFL { get; set; }
        public string Dealers { get; set; }
        public string DealerLicence { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Caliber { get; set; }
        public string OAL { get; set; }
        public string BBL { get; set; }
        public string CountryImport { get; set; }
        public string ATFFirearmType { get; set; }
        public string NameManufacturerImporter { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string FirearmType { get; set; }
        public string Description { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string UIC { get; set; }
        public string DocketNumber { get; set; }
        public string StoreNumber { get; set; }
        public string SalesRep { get; set; }
        public DateTime DateTimeFinish { get; set; }
        public int COMPLETED { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string CustomerType { get; set; }
        public string CreatedBy { get; set; }
        public string HomeCountyorParish { get; set; }
        public string CustZip { get; set; }
        public string CertOfClearance { get; set; }
        public int FINALIZED { get; set; }
        public DateTime PermitExpireDate { get; set; }
        public string PermitNumber { get; set; }
        public string CustomValue1 { get; set; }
        public string CustomValue2 { get; set; }
        public int AllAbove { get; set; }
        public string F2ManuImpoCollName { get; set; }
        public DateTime F2ManuImpoDate { get; set; }
        public string F2ManuImpoName { get; set; }
        public int IsPurchaseHandgun { get; set; }
        public int IsPurchaseOther { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string PurchaseImporter { get; set; }
        public string PurchaseMakeModelCaliber { get; set; }
        public string PurchaseManufactuerer { get; set; }
        public int PurchaseNameFirst { get; set; }
        public string PurchaseSerialNumber { get; set; }
        public string PurchaseTypeOfFirearm { get; set; }
        public int Question13 { get; set; }
        public int Question14 { get; set; }
        public int Question15 { get; set; }
        public int Question16 { get; set; }
        public int Question17 { get; set; }
        public int Question18 { get; set; }
        public int Question19 { get; set; }
        public int Question20 { get; set; }
        public int Question21 { get; set; }
        public int Question22 { get; set; }
        public int Question23 { get; set; }
        public int SFNoBothLW { get; set; }
        public int TransferPremisOrResidence { get; set; }
    }
}
