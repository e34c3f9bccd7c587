using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the back colour of a cell style.
    internal static class InstanceHolder133
    {
        public static void Invoke(DataGridViewCellStyle style, Color color) => style.BackColor = color;
    }
}
