namespace TelvoLio.Models
{
    /// <summary>
    /// The multiple-sale report values the dispositions windows and the multiple-rifle form filler
    /// (CreatePDF) read and write: buyer and licensee names under the names they use, and the
    /// store, sale and transfer values of the report.
    /// </summary>
    public partial class Multiple_Report_Model
    {
        public string BuyerName { get { return Full_Name; } set { Full_Name = value; } }
        public string LicenseNumber { get { return FFL_Number; } set { FFL_Number = value; } }
        public string CompanyName { get { return FFL_Name; } set { FFL_Name = value; } }
        public System.DateTime SaleDate { get { return Disposition_Date; } set { Disposition_Date = value; } }
        public System.DateTime? TransferDate { get { return Transfer_Date; } set { Transfer_Date = value; } }
        public bool Transfer_Occurred { get; set; }
        public string Note { get; set; }
        public System.DateTime ReportDate { get; set; }
        public bool ForPurchase { get; set; }
        public int? PurchaseType { get; set; }
        public int Quantity { get; set; }
        public decimal SalePrice { get; set; }
        public decimal MarkedPrice { get; set; }
        public string SalesPrice { get; set; }
        public string PicturePage2 { get; set; }
        public string PicturePage4 { get; set; }
        public string Requirements { get; set; }
        public string CompanyPhone { get; set; }
        public string BusinessFfl { get; set; }
        public string BusinessPhysicalAddress1 { get; set; }
        public string CompanyPhysicalAddress2 { get; set; }
        public string BusinessCity { get; set; }
        public string BusinessState { get; set; }
        public string BusinessZIP { get; set; }
    }
}
