using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: colours a grid cell by its status (see Singleton061 / FailureStatus).
    internal static class SingletonHolder52
    {
        public static void Invoke(DataGridViewCellStyle style, Color color) => style.BackColor = color;
    }
}
