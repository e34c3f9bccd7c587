/*
 * Holds an integer ID plus name and address fields; every other property, Zipcode included, is a
 * string.
 */
namespace TelvoLio.Models
{
    public class SignatureF4473
    {
        public int ID { get; set; }
        public string First_Name { get; set; }
        public string Middle_Name { get; set; }
        public string Last_Name { get; set; }
        public string Street_Address { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
    }
}
