using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the transferee's name (TransfereeName in the readable FillFormFields).
    internal static class InstanceHolder0633
    {
        public static string Invoke(F4473 form) => form.TransfereeName;
    }
}
