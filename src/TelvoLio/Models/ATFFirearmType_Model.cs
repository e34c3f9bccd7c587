using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of ATFFirearmType (usp_GetATFFirearmTypes): the ATF firearm type code and its name.
    /// </summary>
    public class ATFFirearmType_Model
    {
        public int ID { get; set; }
        public int Firearm_ID { get { return ID; } set { ID = value; } }
        public string FirearmCode { get; set; }
        public string FirearmType { get; set; }
        public string ShortName { get; set; }
        public string ABBREVIATION { get; set; }
        public string Code { get { return FirearmCode; } set { FirearmCode = value; } }
        public int FirearmTypeKey { get; set; }

        /// <summary>Every ATF firearm type (usp_GetATFFirearmTypes).</summary>
        public static System.Collections.Generic.List<ATFFirearmType_Model> GetAll(TelvoLio.DataAccess dataAccess)
        {
            return dataAccess.GetATFFirearmTypes();
        }
    }
}
