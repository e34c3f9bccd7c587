namespace TelvoLio.Models
{
    /// <summary>The firearm's values under the names the transfer receipt (CreatePDF.createTransferReceipt) reads.</summary>
    public partial class Firearm_Model
    {
        public string make { get { return manufacturer; } set { manufacturer = value; } }
        public string SN { get { return serialnumber; } set { serialnumber = value; } }
        public string caliber { get { return calibergauge; } set { calibergauge = value; } }
        public string type { get { return firearmtype; } set { firearmtype = value; } }
    }
}
