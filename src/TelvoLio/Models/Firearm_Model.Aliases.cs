namespace TelvoLio.Models
{
    /// <summary>The names the disposition windows and PDF fillers use for a firearm's values.</summary>
    public partial class Firearm_Model
    {
        public string Manufacturer { get { return manufacturer; } set { manufacturer = value; } }
        public string Model { get { return model; } set { model = value; } }
        public string SerialNumber { get { return serialnumber; } set { serialnumber = value; } }
        public string FirearmType { get { return firearmtype; } set { firearmtype = value; } }
        public System.DateTime AcquireDate { get { return acquiredate; } set { acquiredate = value; } }
        public System.DateTime SaleDate { get { return dispositiondate; } set { dispositiondate = value; } }
        public string Disposition_Type { get { return dispositiontype; } set { dispositiontype = value; } }
        public string AddressLine1 { get { return dispositionstreet1; } set { dispositionstreet1 = value; } }
        public string ItemNo { get { return sku; } set { sku = value; } }
    }
}
