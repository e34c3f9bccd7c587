using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// A firearm in stock offered for a 4473: its serial number and description, and the form it is being put on.
    /// </summary>
    public class AvailableSN_Model
    {
        public int Firearm_ID { get; set; }
        public int current4473id { get; set; }
        public int F4473_ID { get { return current4473id; } set { current4473id = value; } }
        public string ser { get; set; }
        public string manufacturer { get; set; }
        public string model { get; set; }
        public string cal { get; set; }
        public string type { get; set; }
        public string barrel { get; set; }
        public string import { get; set; }
        public string country { get; set; }
        public string othername { get; set; }
        public string SSN { get; set; }
        public DateTime? ErectionDate { get; set; }
        public string MakeShortName { get; set; }
        public int FirearmType { get; set; }
        public int ATFFirearmTypeID { get; set; }
        public string Caliber { get { return cal; } set { cal = value; } }
        public DateTime DateOnBook { get; set; }
        public DateTime DateReceived { get; set; }
        public string Display { get; set; }
        public int FirearmId { get { return Firearm_ID; } set { Firearm_ID = value; } }
        public int FirearmNumber { get; set; }
        public string ForeignImporter { get { return import; } set { import = value; } }
        public string Manufacturer { get { return manufacturer; } set { manufacturer = value; } }
        public string Model { get { return model; } set { model = value; } }
        public int OnTransferPage { get; set; }
        public string ReceivedFrom { get; set; }
        public bool Selected { get; set; }
        public string SerialNumber { get { return ser; } set { ser = value; } }
        public string UnknownFirearmAttributes { get; set; }
    }
}
