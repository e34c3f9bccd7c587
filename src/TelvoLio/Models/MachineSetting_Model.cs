/*
 * Holds one named setting and its string value for a machine identifier.
 */
namespace TelvoLio.Models
{
    public class MachineSetting_Model
    {
        public int id { get; set; }

        public string machine_id { get; set; }

        public string setting { get; set; }

        public string setting_value { get; set; }
    }
}
