namespace TelvoLio.Models
{
    /// <summary>The export record values the Export disposition window fills in, under the names it uses.</summary>
    public partial class Export_Model
    {
        public int FirearmID { get { return firearm_id; } set { firearm_id = value; } }
        public int FormID { get; set; }
        public string TransfereeName { get; set; }
        public string Caliber { get; set; }
        public System.DateTime TransferDate { get; set; }
        public string TransactionNumber { get; set; }
        public string ExportDate { get; set; }
        public string Name { get; set; }
    }
}
