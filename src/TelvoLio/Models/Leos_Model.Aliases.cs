namespace TelvoLio.Models
{
    /// <summary>The names the PDF form fillers use for the officer and department values.</summary>
    public partial class Leos_Model
    {
        public string Leo_Name { get { return LeoName; } set { LeoName = value; } }
        public string Leo_Title { get { return LeoTitle; } set { LeoTitle = value; } }
        public string Leo_Agency { get { return Agency; } set { Agency = value; } }
        public string Leo_Street { get { return Street; } set { Street = value; } }
        public string Leo_City { get { return City; } set { City = value; } }
        public string Leo_State { get { return State; } set { State = value; } }
        public string Leo_Zip { get { return Zip; } set { Zip = value; } }
        public string Chief_Name { get { return LeoName; } set { LeoName = value; } }
        public string Chief_Title { get { return LeoTitle; } set { LeoTitle = value; } }
        public string Department_Name { get { return Agency; } set { Agency = value; } }
        public string Department_Address { get { return Street; } set { Street = value; } }
        public string Department_City { get { return City; } set { City = value; } }
        public string Department_State { get { return State; } set { State = value; } }
        public string Department_Zip { get { return Zip; } set { Zip = value; } }
    }
}
