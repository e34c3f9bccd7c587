using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the grid column at an index.
    internal static class SingletonHolder0592
    {
        public static DataGridViewColumn Invoke(DataGridViewColumnCollection columns, int index) => columns[index];
    }
}
