using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: sets a file dialog's filter.
    internal static class SingletonHolder1202
    {
        public static void Invoke(FileDialog dialog, string filter) => dialog.Filter = filter;
    }
}
