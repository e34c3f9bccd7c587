/*
 * Holds one agency contact record: an integer id, the agency, a person's name and title, a postal
 * address with county, and coordinates.
 */
namespace TelvoLio.Models
{
    public partial class Leos_Model
    {
        public int Leo_Id { get; set; }

        public string Agency { get; set; }

        public string LeoName { get; set; }

        public string LeoTitle { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string County { get; set; }

        /// <summary>
        /// Latitude and Longitude are kept as strings, so nothing here parses them or checks their
        /// range.
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }
    }
}
