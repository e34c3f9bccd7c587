using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of the F4473 status table (spUpdateStatusInTransaction): where a form's transfer stands.
    /// </summary>
    public partial class Status_Model
    {
        public int id { get; set; }
        public int status { get; set; }
        public int Status { get { return status; } set { status = value; } }
        public DateTime complete_date { get; set; }
        public DateTime effective_date { get; set; }
        public int firearm_id { get; set; }
        public int active { get; set; }
        public string reference_no { get; set; }
        public string weapon_category { get; set; }
        public int LastTransferNumber { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public string codeDescr { get; set; }
        public string Comment { get; set; }
        public DateTime date_sent { get; set; }
        public int F4473_Status { get; set; }
        public string F4473_Status_Date { get; set; }
        public string F4473_Status_Desc { get; set; }
        public int faxSent { get; set; }
        public string faxStatusMessage { get; set; }
        public int IsSold { get; set; }
        public string ModifiedDate { get; set; }
        public string Notes { get; set; }
        public string response_status { get; set; }
        public string SoldDate { get; set; }
        public string status_date { get; set; }
        public string Status_Description { get; set; }
        public int status_id { get { return status; } set { status = value; } }
        public string status_text { get; set; }
        public string status_time { get; set; }
        public int StatusCode { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusID { get { return status; } set { status = value; } }
        public int TransactionType { get; set; }
        public int TransferNumber { get; set; }
        public DateTime Updated { get; set; }
        // The buyer's names the export disposition window puts on the 4473's status row; after id, which the seller's grids read as column 0.
        public string lastname { get; set; }
        public string firstname { get; set; }
        public string middlename { get; set; }
    }
}
