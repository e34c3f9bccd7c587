using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the row filter of a view.
    internal static class SingletonHolderD
    {
        public static void Invoke(DataView view, string filter) => view.RowFilter = filter;
    }
}
