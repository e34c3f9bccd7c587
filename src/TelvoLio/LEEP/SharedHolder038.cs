using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether two texts are the same.
    internal static class SharedHolder038
    {
        public static bool Invoke(string a, string b) => a == b;
    }
}
