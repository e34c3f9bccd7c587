/*
 * Holds one event's name, description, two-line street address, city, state and zip, keyed by an
 * integer id.
 */
namespace TelvoLio.Models
{
    public partial class Event_Model
    {
        public int id { get; set; }
        public string eventname { get; set; }
        public string eventdescription { get; set; }
        public string eventstreet1 { get; set; }
        public string eventstreet2 { get; set; }
        public string eventcity { get; set; }
        public string eventstate { get; set; }
        public string eventzip { get; set; }
        /// <summary>
        /// tabsort is plain data here, and nothing in this class sorts by it.
        /// </summary>
        public int tabsort { get; set; }
    }
}
