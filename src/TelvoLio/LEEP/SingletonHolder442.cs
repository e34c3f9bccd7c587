using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's later denied answer (After_Denied), one of the NICS answers the site's rules pair.
    internal static class SingletonHolder442
    {
        public static int Invoke(F4473 form) => form.After_Denied;
    }
}
