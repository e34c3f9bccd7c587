using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the responsible person (CLEO) of the NFA information: the CLEO fields are filled only when there is one.
    internal static class SingletonHolder041
    {
        public static object Invoke(NFA_Info_Model info) => info.Responsible_Person_ID;
    }
}
