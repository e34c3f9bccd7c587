using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the text of a drop-down.
    internal static class SingletonHolder0393
    {
        public static void Invoke(ComboBox combo, string text) => combo.Text = text;
    }
}
