using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: shows a window.
    internal static class SingletonHolder027
    {
        public static void Invoke(Form form) => form.Show();
    }
}
