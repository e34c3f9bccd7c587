/*
 * Describes one export destination address, with license_number and iic strings, linked to a
 * firearm through firearm_id.
 */
namespace TelvoLio.Models
{
    public partial class Export_Model
    {
        public int id { get; set; }
        /// <summary>
        /// firearm_id is a plain integer, and nothing here checks it against a firearm record.
        /// </summary>
        public int firearm_id { get; set; }
        public string exportstreet { get; set; }
        public string exportcity { get; set; }
        public string exportstate { get; set; }
        public string exportcountry { get; set; }
        public string exportpostalcode { get; set; }
        public string license_number { get; set; }
        public string iic { get; set; }
    }
}
