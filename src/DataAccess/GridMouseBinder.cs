using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: attaches a mouse-down handler to a grid (SingletonHolder0562 detaches it).
    internal static class GridMouseBinder
    {
        public static void Invoke(DataGridView grid, MouseEventHandler handler) => grid.MouseDown += handler;
    }
}
