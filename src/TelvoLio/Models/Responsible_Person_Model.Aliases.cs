namespace TelvoLio.Models
{
    /// <summary>The names the NFA forms and PDF fillers use for a responsible person's values.</summary>
    public partial class Responsible_Person_Model
    {
        public string FirstName { get { return First_Name; } set { First_Name = value; } }
        public string MiddleName { get { return Middle_Name; } set { Middle_Name = value; } }
        public string LastName { get { return Last_Name; } set { Last_Name = value; } }
        public string GivenName { get { return First_Name; } set { First_Name = value; } }
        public string FamilyName { get { return Last_Name; } set { Last_Name = value; } }
        /// <summary>The name suffix (Jr., III), kept in Cadence.</summary>
        public string Suffix { get { return Cadence; } set { Cadence = value; } }
        /// <summary>The person's (or trust's) name as shown on the forms.</summary>
        public string Name { get; set; }
        /// <summary>The person's position or title of authority.</summary>
        public string Position { get; set; }
        public string Responsible_Person_Title_of_Authority { get { return Position; } set { Position = value; } }
        public string Responsible_Person_Name { get { return Name; } set { Name = value; } }
        public string Responsible_Person_Phone { get; set; }
        public string Responsible_Person_SSN { get; set; }
    }
}
