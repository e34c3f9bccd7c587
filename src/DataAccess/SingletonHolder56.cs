using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the selected row at an index.
    internal static class SingletonHolder56
    {
        public static DataGridViewRow Invoke(DataGridViewSelectedRowCollection rows, int index) => rows[index];
    }
}
