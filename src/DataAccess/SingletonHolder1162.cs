using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the width of a grid column.
    internal static class SingletonHolder1162
    {
        public static int Invoke(DataGridViewColumn column) => column.Width;
    }
}
