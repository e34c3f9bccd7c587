/*
 * Pairs an integer id with a string name and value.
 */
namespace TelvoLio.Models
{
    public class NICS_ID_Model
    {
        public int id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }
}
