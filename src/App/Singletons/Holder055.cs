using System;
using TelvoLio.Controls;

namespace App.Singletons
{
    // Helper call: fills a combo box from its query.
    internal static class Holder055
    {
        public static void Invoke(ComboBoxBase comboBox) => comboBox.SetComboData();
    }
}
