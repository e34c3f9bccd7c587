/*
 * Carries an integer id and a customer string as an error record.
 */
namespace TelvoLio.Models
{
    public class Error_Model
    {
        public int id { get; set; }
        public string customer { get; set; }
    }
}
