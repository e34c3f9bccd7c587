/*
 * Holds payment card details, billing contact fields and a decimal Amount as settable string
 * properties. The class is partial, so other declarations may add members to it.
 */
namespace TelvoLio.Models
{
    public partial class Customer_Info
    {
        public string CardNumber { get; set; }
        /// <summary>
        /// ExpirationDate is a plain string, so nothing here enforces a date format.
        /// </summary>
        public string ExpirationDate { get; set; }
        public string CardCode { get; set; }
        public string NameOnCard { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// Amount is decimal, which keeps base-ten currency fractions exact.
        /// </summary>
        public decimal Amount { get; set; }
    }
}
