namespace TelvoLio.Models
{
    /// <summary>The names the Form 4 filler (CreatePDF) uses for the maker and the NFA item's measures.</summary>
    public partial class Firearms_NFA_Model
    {
        public string Maker_Name { get; set; }
        public string Maker_Trade_Name { get; set; }
        public string Maker_Street { get { return Man_Street1; } set { Man_Street1 = value; } }
        public string Maker_City { get { return Man_City; } set { Man_City = value; } }
        public string Maker_State { get { return Man_State; } set { Man_State = value; } }
        public string Barrel_Length { get { return Barrel; } set { Barrel = value; } }
        public string Overall_Length { get { return Overall; } set { Overall = value; } }
        public string Additional_Description { get { return Additional; } set { Additional = value; } }
    }
}
