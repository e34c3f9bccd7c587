using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: shows a window as a dialog and returns how it was closed.
    internal static class SingletonHolder0412
    {
        public static DialogResult Invoke(Form dialog) => dialog.ShowDialog();
    }
}
