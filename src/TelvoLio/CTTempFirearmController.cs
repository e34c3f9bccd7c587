using System.Data;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Fields of a Connecticut transfer firearm (a CTFirearm row). Description and barrel length come from the
    /// firearm's type information and the Connecticut type from the ctfirearmtype table, as the database-built
    /// transfer report reads them.
    /// </summary>
    public static class CTTempFirearmController
    {
        public static int GetFirearmId(CTTempFirearm_Model firearm) { return firearm.FirearmID; }
        public static string GetFirearmManufacturer(CTTempFirearm_Model firearm) { return firearm.Manufacturer; }
        public static string GetFirearmModel(CTTempFirearm_Model firearm) { return firearm.Model; }
        public static string GetFirearmSerialNumber(CTTempFirearm_Model firearm) { return firearm.SerialNumber; }
        public static string GetFirearmType(CTTempFirearm_Model firearm) { return firearm.Type; }
        public static string GetFirearmCaliber(CTTempFirearm_Model firearm) { return firearm.Caliber; }

        public static string GetFirearmDescription(CTTempFirearm_Model firearm)
        {
            return TypeInformation(firearm, "barreldesc");
        }

        public static string GetFirearmBarrelLength(CTTempFirearm_Model firearm)
        {
            return TypeInformation(firearm, "barrellength");
        }

        public static string GetFirearmCTFirearmType(CTTempFirearm_Model firearm)
        {
            using (var db = new DBConnect())
            {
                DataTable dt = db.Select("SELECT TOP(1) ctfirearmtype FROM ctfirearmtype WHERE firearmtype = @para_string_1", 0, 0, firearm.Type ?? "", "", "", false);
                return dt.Rows.Count > 0 ? dt.Rows[0]["ctfirearmtype"].ToString() : string.Empty;
            }
        }

        private static string TypeInformation(CTTempFirearm_Model firearm, string column)
        {
            using (var db = new DBConnect())
            {
                DataTable dt = db.Select("SELECT ti.barreldesc, ti.barrellength FROM firearmtable ft JOIN typeinformation ti ON ti.typeid = ft.typeid WHERE ft.fid = @para_int_1", firearm.FirearmID, 0, "", "", "", false);
                return dt.Rows.Count > 0 ? dt.Rows[0][column].ToString() : string.Empty;
            }
        }
    }
}
