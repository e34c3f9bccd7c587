namespace TelvoLio.Models
{
    /// <summary>The names the 4473 windows use for an event's name and address.</summary>
    public partial class Event_Model
    {
        public string Name { get { return eventname; } set { eventname = value; } }
        public string Address_1 { get { return eventstreet1; } set { eventstreet1 = value; } }
        public string Address_2 { get { return eventstreet2; } set { eventstreet2 = value; } }
        public string City { get { return eventcity; } set { eventcity = value; } }
        public string State { get { return eventstate; } set { eventstate = value; } }
        public string Zip_Code { get { return eventzip; } set { eventzip = value; } }
    }
}
