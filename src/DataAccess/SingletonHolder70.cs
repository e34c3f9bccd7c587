using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: shows or hides a grid column.
    internal static class SingletonHolder70
    {
        public static void Invoke(DataGridViewColumn column, bool visible) => column.Visible = visible;
    }
}
