namespace TelvoLio.Models
{
    /// <summary>The buyer's names the export disposition window puts on the 4473's status row (its columns lastname, firstname, middlename).</summary>
    public partial class Status_Model
    {
        public string lastname { get; set; }
        public string firstname { get; set; }
        public string middlename { get; set; }
    }
}
