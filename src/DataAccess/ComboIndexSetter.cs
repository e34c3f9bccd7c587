using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: selects the item at an index of a drop-down.
    internal static class ComboIndexSetter
    {
        public static void Invoke(ComboBox combo, int index) => combo.SelectedIndex = index;
        public static void SetIndex(ComboBox combo, int index) => combo.SelectedIndex = index;
        public static void SetSelectedIndex(ComboBox combo, int index) => combo.SelectedIndex = index;
    }
}
