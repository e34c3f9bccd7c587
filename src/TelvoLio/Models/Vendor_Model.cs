using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of the Vendor table: a licensee firearms are acquired from or disposed to.
    /// </summary>
    public class Vendor_Model
    {
        public int VendorID { get; set; }
        public string LICENSEE_NAME { get; set; }
        public string PREMISE_ADDRESS1 { get; set; }
        public string PREMISS_ADDRESS2 { get; set; }
        public string PREMISE_CITY { get; set; }
        public string PREMISE_STATE { get; set; }
        public string PREMISE_ZIP_CODE { get; set; }
        public string FFLTYPE { get; set; }
        public string FFLNUMBER { get; set; }
        public DateTime EXPIRATION_DATE { get; set; }
        public int IS_SOT { get; set; }
        public int IMPORTED { get; set; }
        public string City { get { return PREMISE_CITY; } set { PREMISE_CITY = value; } }
        public string ExpCheckDate { get; set; }
        public DateTime ExpDt { get { return EXPIRATION_DATE; } set { EXPIRATION_DATE = value; } }
        public string FFLNumber { get { return FFLNUMBER; } set { FFLNUMBER = value; } }
        public string FFLNumberRule { get; set; }
        public string GeoLocation { get; set; }
        public string State { get { return PREMISE_STATE; } set { PREMISE_STATE = value; } }
        public string Street1 { get { return PREMISE_ADDRESS1; } set { PREMISE_ADDRESS1 = value; } }
        public string VendorName { get { return LICENSEE_NAME; } set { LICENSEE_NAME = value; } }
        public string Zip { get { return PREMISE_ZIP_CODE; } set { PREMISE_ZIP_CODE = value; } }
    }
}
