using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets the name of a control.
    internal static class InstanceHolder13
    {
        public static void Invoke(Control control, string name) => control.Name = name;
        public static void Run(Control control, string name) => control.Name = name;
    }
}
