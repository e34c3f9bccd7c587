using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of the State table (usp_GetStates / usp_GetLongState): the short code and the full name.
    /// </summary>
    public class State_Model
    {
        public int id { get; set; }
        public string State_Code { get; set; }
        public string State_Name { get; set; }
        public string Name { get { return State_Name; } set { State_Name = value; } }
    }
}
