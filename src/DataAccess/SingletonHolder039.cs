using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the style of a grid cell.
    internal static class SingletonHolder039
    {
        public static DataGridViewCellStyle Invoke(DataGridViewCell cell) => cell.Style;
    }
}
