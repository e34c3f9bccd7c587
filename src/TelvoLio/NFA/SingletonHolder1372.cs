using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: shows a dialog.
    internal static class SingletonHolder1372
    {
        public static DialogResult Invoke(CommonDialog dialog) => dialog.ShowDialog();
    }
}
