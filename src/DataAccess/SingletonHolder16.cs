using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: how many grid rows are selected.
    internal static class SingletonHolder16
    {
        public static int GetCount(DataGridViewSelectedRowCollection rows) => rows.Count;
    }
}
