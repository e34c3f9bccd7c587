using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of TempFirearm: a firearm put on a 4473 that is not yet disposed of.
    /// </summary>
    public class TempFirearm_Model
    {
        public int ID { get; set; }
        public int current4473id { get; set; }
        public int Firearm_ID { get; set; }
        public string SerialNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Caliber { get; set; }
        public string Type { get; set; }
        public string BarrelLength { get; set; }
        public string Importer { get; set; }
        public string Country { get; set; }
        public string OtherName { get; set; }
        public int ATF_TYPE_NUM_ID { get; set; }
        public int ATFFirearmTypeID { get; set; }
        public DateTime DateOnBook { get; set; }
        public DateTime DateReceived { get; set; }
        public int Export_In_Id { get; set; }
        public string finalType { get; set; }
        public int firearm_category { get; set; }
        public int firearm_id { get { return Firearm_ID; } set { Firearm_ID = value; } }
        public string Firearm_Type { get { return FirearmType; } set { FirearmType = value; } }
        public string FirearmBarrelLength { get { return BarrelLength; } set { BarrelLength = value; } }
        public int FirearmID { get { return Firearm_ID; } set { Firearm_ID = value; } }
        public int FirearmIndex { get; set; }
        public string FirearmModel { get { return Model; } set { Model = value; } }
        public string FirearmName { get; set; }
        public int FirearmQuantity { get; set; }
        public string FirearmType { get; set; }
        public string ForeignImporter { get { return Importer; } set { Importer = value; } }
        public string Make { get { return Manufacturer; } set { Manufacturer = value; } }
        public string NFA_Model { get; set; }
        public string NFA_SerialNumber { get; set; }
        public int NFAKey { get; set; }
        public int pf4473Id { get; set; }
        public int Quantity { get; set; }
        public string ReceivedFrom { get; set; }
        public string RegistrationType { get; set; }
        public int rowIndx { get; set; }
        public bool Selected { get; set; }
        public string Serial { get { return SerialNumber; } set { SerialNumber = value; } }
        public string serial_number { get { return SerialNumber; } set { SerialNumber = value; } }
        public string Serial_Number { get { return SerialNumber; } set { SerialNumber = value; } }
        public string state { get; set; }
        public int TempFirearm_ID { get { return ID; } set { ID = value; } }
        public int TempFirearmKey { get; set; }
        public int TempFirearmNumber { get; set; }
        public string Transfer_Type { get; set; }
        public int UnknownFirearmAttributes { get; set; }

        /// <summary>The firearms waiting for transfer on the given 4473 (TempFirearm rows of that form id).</summary>
        public static System.Collections.Generic.List<TempFirearm_Model> getAllPendingTransfer(TelvoLio.DataAccess dataAccess, int f4473Id)
        {
            return dataAccess.GetTempFirearmsByID(f4473Id);
        }
    }
}
