/*
 * Holds a military base record with an integer id, a name and a PCS_Base string.
 */
namespace TelvoLio.Models
{
    public class MilitaryBase_Model
    {
        public int id { get; set; }

        public string name { get; set; }

        public string PCS_Base { get; set; }
    }
}
