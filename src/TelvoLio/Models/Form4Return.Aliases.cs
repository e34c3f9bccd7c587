namespace TelvoLio.Models
{
    /// <summary>What the Form 4 filler returns under the names it uses: the saved form's path and the item's serial number.</summary>
    public partial class Form4Return
    {
        public string exportName { get { return Form_Name; } set { Form_Name = value; } }
        public string Serial_Number { get; set; }
    }
}
