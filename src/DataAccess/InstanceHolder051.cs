using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets which column gives a drop-down's selected value.
    internal static class InstanceHolder051
    {
        public static void Invoke(ComboBox combo, string member) => combo.ValueMember = member;
    }
}
