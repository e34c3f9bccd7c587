using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: removes every item.
    internal static class SingletonHolder0103
    {
        public static void Invoke(ComboBox.ObjectCollection items) => items.Clear();
    }
}
