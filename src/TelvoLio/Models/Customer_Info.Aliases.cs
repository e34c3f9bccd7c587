namespace TelvoLio.Models
{
    /// <summary>The names the receipts and renewal windows use for a customer's values.</summary>
    public partial class Customer_Info
    {
        public string Email { get { return EMail; } set { EMail = value; } }
        public string Phone { get { return PhoneNumber; } set { PhoneNumber = value; } }
        public string BusinessName { get { return Company; } set { Company = value; } }
        public string sCompanyName { get { return Company; } set { Company = value; } }
        public string sAddress { get { return Address; } set { Address = value; } }
        public string sCity { get { return City; } set { City = value; } }
        public string sStateCode { get { return State; } set { State = value; } }
        public string sZipCode { get { return Zip; } set { Zip = value; } }
        public string FullName { get; set; }
        public string CustomerId { get; set; }
        public string FFLNumber { get; set; }
        /// <summary>The last four digits of the card number (all of it when shorter).</summary>
        public string Last4 { get { return CardNumber == null || CardNumber.Length <= 4 ? CardNumber : CardNumber.Substring(CardNumber.Length - 4); } }
    }
}
