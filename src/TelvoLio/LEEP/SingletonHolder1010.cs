using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: stamps when the 4473 was last changed (LastUpdateDate, as the state hold window stamps it).
    internal static class SingletonHolder1010
    {
        public static void Invoke(F4473 form, DateTime date) => form.LastUpdateDate = date;
    }
}
