using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of CTFirearm: the Connecticut sale authorisation details of a firearm on a 4473.
    /// </summary>
    public class CTTempFirearm_Model
    {
        public int ID { get; set; }
        public int FirearmID { get; set; }
        public int CT4473ID { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Caliber { get; set; }
        public string Type { get; set; }
    }
}
