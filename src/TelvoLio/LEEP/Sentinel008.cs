using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets the 4473's NICS response (NICSResponse in the readable transfer handler).
    internal static class Sentinel008
    {
        public static void Invoke(F4473 form, int response) => form.NICSResponse = response;
    }
}
