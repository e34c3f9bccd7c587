using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The ATF firearm types (usp_GetATFFirearmTypes), read through the program's DataAccess.
    /// </summary>
    public static class ATFFirearmType
    {
        public static List<ATFFirearmType_Model> GetList(DataAccess data)
        {
            return data.GetATFFirearmTypes();
        }
    }
}
