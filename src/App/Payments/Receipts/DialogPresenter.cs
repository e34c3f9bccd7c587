using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: shows a window as a dialog and returns how it was closed.
    internal static class DialogPresenter
    {
        public static DialogResult Invoke(Form dialog) => dialog.ShowDialog();
        public static DialogResult Run(Form dialog) => dialog.ShowDialog();
    }
}
