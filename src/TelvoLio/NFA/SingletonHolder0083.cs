using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: brings a window to the front.
    internal static class SingletonHolder0083
    {
        public static void Invoke(Form form) => form.BringToFront();
    }
}
