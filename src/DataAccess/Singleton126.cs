using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: detaches a handler from a drop-down's SelectedIndexChanged event.
    internal static class Singleton126
    {
        public static void Invoke(ComboBox combo, EventHandler handler) => combo.SelectedIndexChanged -= handler;
    }
}
