using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: commits the pending changes of a table (AcceptChanges).
    internal static class SingletonHolder1083
    {
        public static void Invoke(DataTable table) => table.AcceptChanges();
    }
}
