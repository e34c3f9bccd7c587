using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferee's ID number (Id_Number), entered with the ID type.
    internal static class Sentinel079
    {
        public static string Invoke(F4473 form) => form.Id_Number;
    }
}
