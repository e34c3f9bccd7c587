namespace PdfExport
{
    /// <summary>
    /// The purchase a payment receipt is printed for: the product, its version, the customer and
    /// the number of seats bought (PdfTableExporter.WriteReceipt / WriteCardReceipt /
    /// WriteSplitReceipt put these on the receipt form).
    /// </summary>
    public class ReportMailer
    {
        public string ProductCode { get; set; }
        public string ProductVersion { get; set; }
        public string CustomerName { get; set; }
        public int SeatCount { get; set; }
    }
}
