using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's id (the key its ID type row is read by).
    internal static class SingletonHolder29
    {
        public static int Invoke(F4473 form) => form.id;
    }
}
