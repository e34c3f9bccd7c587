using System.Drawing;

namespace DataAccess
{
    // Helper call (designer): the back colour of the grid's header cells.
    internal static class PanelStyleFactory
    {
        public static Color Get() => SystemColors.Control;
    }
}
