using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the date of the 4473's NICS check (NICSCheckDate, the date the proceed dialog gave).
    internal static class SharedHolder063
    {
        public static void Invoke(F4473 form, DateTime date) => form.NICSCheckDate = date;
    }
}
