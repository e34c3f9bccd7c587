using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// The single row of the Store table: the dealer's own name, licence and address.
    /// </summary>
    public class Store_Model
    {
        public int id { get; set; }
        public string Store_Name { get; set; }
        public string Store_Trade_Name { get; set; }
        public string Store_Address { get; set; }
        public string Store_Address_City { get; set; }
        public string Store_Address_State { get; set; }
        public string Store_Address_Zip { get; set; }
        public string Store_Phone { get; set; }
        public string License_Number { get; set; }
        public string Address { get { return Store_Address; } set { Store_Address = value; } }
        public string Address_1 { get { return Store_Address; } set { Store_Address = value; } }
        public string Address_2 { get { return Address2; } set { Address2 = value; } }
        public string Address1 { get { return Store_Address; } set { Store_Address = value; } }
        public string Address2 { get; set; }
        public string AppVersion { get; set; }
        public string businessname { get { return Store_Trade_Name; } set { Store_Trade_Name = value; } }
        public string BusinessName { get { return Store_Trade_Name; } set { Store_Trade_Name = value; } }
        public string City { get { return Store_Address_City; } set { Store_Address_City = value; } }
        public string Country { get; set; }
        public string im_addr1 { get { return Store_Address; } set { Store_Address = value; } }
        public string im_addr2 { get { return Address2; } set { Address2 = value; } }
        public string im_city { get { return Store_Address_City; } set { Store_Address_City = value; } }
        public string im_state { get { return Store_Address_State; } set { Store_Address_State = value; } }
        public string im_zipcode { get { return Store_Address_Zip; } set { Store_Address_Zip = value; } }
        public string LicenseNumber { get { return License_Number; } set { License_Number = value; } }
        public string Name { get { return Store_Name; } set { Store_Name = value; } }
        public string OSVersion { get; set; }
        public string permitnumber { get; set; }
        public string Phone { get { return Store_Phone; } set { Store_Phone = value; } }
        public string PhoneNumber { get { return Store_Phone; } set { Store_Phone = value; } }
        public string State { get { return Store_Address_State; } set { Store_Address_State = value; } }
        public string StoreName { get { return Store_Name; } set { Store_Name = value; } }
        public string UserName { get; set; }
        public string Zip { get { return Store_Address_Zip; } set { Store_Address_Zip = value; } }
        public string Zip_Code { get { return Store_Address_Zip; } set { Store_Address_Zip = value; } }
    }
}
