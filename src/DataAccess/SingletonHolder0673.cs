using System.Drawing;

namespace DataAccess
{
    // Helper call (designer): the back colour of the grid's cells.
    internal static class SingletonHolder0673
    {
        public static Color Get() => SystemColors.Window;
    }
}
