using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473's NICS response (NICSResponse in the readable transfer handler of the Commercial Vendor window).
    internal static class InstanceHolder0603
    {
        public static int Invoke(F4473 form) => form.NICSResponse;
    }
}
