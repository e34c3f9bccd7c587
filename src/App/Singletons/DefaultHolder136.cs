using System;
using System.Data;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: binds a table to a combo box.
    internal static class DefaultHolder136
    {
        public static void Call(ComboBox comboBox, DataTable table) => comboBox.DataSource = table;
    }
}
