using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the law enforcement officer id of the NFA information (its responsible person, as CreatePDF.createForm4 looks the officer up).
    internal static class SingletonHolder0643
    {
        public static int Invoke(NFA_Info_Model info) => string.IsNullOrEmpty(info.Responsible_Person_ID) ? 0 : Convert.ToInt32(info.Responsible_Person_ID);
    }
}
