using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the position of the entry whose text matches exactly.
    internal static class SingletonHolder0153
    {
        public static int Invoke(ComboBox comboBox, string text) => comboBox.FindStringExact(text);
    }
}
