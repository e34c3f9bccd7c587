using System;
using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    // Helper call: sets the filter a combo box fills with.
    internal static class SingletonHolder0192
    {
        public static void Invoke(ComboBoxBase comboBox, string filter) => comboBox.FilterString = filter;
    }
}
