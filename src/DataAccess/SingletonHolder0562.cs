using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: detaches a mouse-down handler from a grid.
    internal static class SingletonHolder0562
    {
        public static void Invoke(DataGridView grid, MouseEventHandler handler) => grid.MouseDown -= handler;
    }
}
