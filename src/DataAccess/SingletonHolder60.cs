using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the style of a grid row's cells.
    internal static class SingletonHolder60
    {
        public static DataGridViewCellStyle Invoke(DataGridViewRow row) => row.DefaultCellStyle;
    }
}
