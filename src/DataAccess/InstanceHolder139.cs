using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: attaches a handler to a drop-down's SelectedIndexChanged event.
    internal static class InstanceHolder139
    {
        public static void Invoke(ComboBox combo, EventHandler handler) => combo.SelectedIndexChanged += handler;
        public static void Call(ComboBox combo, EventHandler handler) => combo.SelectedIndexChanged += handler;
    }
}
