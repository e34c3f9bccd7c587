using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's other identification (Id_Other), entered with the ID type.
    internal static class InstanceHolder068
    {
        public static string Invoke(F4473 form) => form.Id_Other;
    }
}
