using System;
using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    // Helper call: fills a combo box from its query.
    internal static class SingletonHolder1183
    {
        public static void Invoke(ComboBoxBase comboBox) => comboBox.SetComboData();
    }
}
