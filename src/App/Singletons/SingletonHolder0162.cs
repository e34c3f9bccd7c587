using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: adds an item.
    internal static class SingletonHolder0162
    {
        public static int Invoke(ComboBox.ObjectCollection items, object item) => items.Add(item);
    }
}
