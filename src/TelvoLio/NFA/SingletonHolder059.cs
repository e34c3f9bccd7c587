using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the id field of the NFA information: its responsible person's (CLEO's) id.
    internal static class SingletonHolder059
    {
        public static string Invoke(NFA_Info_Model info) => info.Responsible_Person_ID;
    }
}
