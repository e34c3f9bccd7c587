using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the text of a control.
    internal static class ControlValueReader
    {
        public static string Invoke(Control control) => control.Text;
        public static string ReadText(Control control) => control.Text;
        public static string Run(Control control) => control.Text;
    }
}
