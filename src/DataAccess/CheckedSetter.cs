using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: checks or clears a radio button.
    internal static class CheckedSetter
    {
        public static void Invoke(RadioButton button, bool isChecked) => button.Checked = isChecked;
        public static void Run(RadioButton button, bool isChecked) => button.Checked = isChecked;
    }
}
