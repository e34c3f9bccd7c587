using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the font of a control.
    internal static class Sentinel047
    {
        public static void Invoke(Control control, Font font) => control.Font = font;
    }
}
