/*
 * Stores a responsible person's name parts with its own id, an F4473id link and a form number.
 */
namespace TelvoLio.Models
{
    public partial class Responsible_Person_Model
    {
        public int id { get; set; }
        public int F4473id { get; set; }
        public int formnumber { get; set; }
        public string First_Name { get; set; }
        public string Middle_Name { get; set; }
        public string Last_Name { get; set; }
        public string Cadence { get; set; }
    }
}
