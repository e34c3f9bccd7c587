/*
 * Plain data holder for one identification type: a code, a description, string-typed flags, a sort
 * position and an integer link.
 */
namespace TelvoLio.Models
{
    public class IdentificationType_Model
    {
        public int id { get; set; }
        public string idtype { get; set; }
        public string iddescription { get; set; }
        public string requiresnics { get; set; }

        public int tabsort { get; set; }
        public string hasexpiration { get; set; }
        public int nics_id { get; set; }
    }

}
