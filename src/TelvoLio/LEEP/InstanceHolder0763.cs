using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's initial proceed answer (Initial_Proceed), one of the NICS answers the site's rules pair.
    internal static class InstanceHolder0763
    {
        public static int Invoke(F4473 form) => form.Initial_Proceed;
    }
}
