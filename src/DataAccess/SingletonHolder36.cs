using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the selected position of a drop-down.
    internal static class SingletonHolder36
    {
        public static int Invoke(ComboBox combo) => combo.SelectedIndex;
        public static int Index(ComboBox combo) => combo.SelectedIndex;
    }
}
