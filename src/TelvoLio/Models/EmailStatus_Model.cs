namespace TelvoLio.Models
{
    /// <summary>One row of EmailStatus: where the e-mailing of a 4473's sale stands (the electronic 4473 window's save resets it).</summary>
    public class EmailStatus_Model
    {
        public int SaleID { get; set; }
        public int SendAttempts { get; set; }
        public string Message { get; set; }
        public string AggregateStatus { get; set; }
        public string Timestamp { get; set; }
        public string LastModified { get; set; }
    }
}
