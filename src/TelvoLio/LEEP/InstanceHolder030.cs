using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the length of the text.
    internal static class InstanceHolder030
    {
        public static int Invoke(string text) => text.Length;
    }
}
