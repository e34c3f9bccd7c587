namespace App.Payments.Receipts
{
    /// <summary>
    /// The paying customer a card receipt is written for: name and the two address lines the
    /// receipt prints (street, and city, state and ZIP). (Written from its reader, the receipt
    /// writers of CustomerReportExporter.)
    /// </summary>
    internal class PaymentRecord
    {
        public string CustomerName { get; set; }
        public string Street { get; set; }
        public string CityStateZip { get; set; }
    }
}
